// The host example: plays Unity's part. It loads the first scene (or the one named), then reads
// commands from standard input until the input ends.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		var anfitrion = new Anfitrion("playerprefs.txt");
		anfitrion.Iniciar(args.Length > 0 ? args[0] : "intro");
		anfitrion.Ejecutar(Console.In);
	}
}
