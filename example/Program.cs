using System;

// The start: dotnet run --project example -- [Key=Value ...] [step ...]
public static class Program
{
    public static void Main(string[] args)
    {
        GameScene.Play(args);
        foreach (var line in GameScene.Describe())
            Console.WriteLine(line);
    }
}
