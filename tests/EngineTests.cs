using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
	[Fact]
	public void PuntosShowsTheScorePaddedToTenDigitsAfterEachFixedStep()
	{
		Engine.Reiniciar();
		var go = new GameObject("puntos");
		var texto = go.AddComponent<GUIText>();
		go.AddComponent<puntos>();
		for (int i = 0; i < 123; i++) Engine.Cuadro();
		Assert.Equal("0000000123", texto.text);
	}
}
