/*
 * Prints each command-line name with the resource the loaded libraries return for it, or "not
 * found" otherwise.
 */
using System;
using Resources;

public static class Program
{
    public static void Main(string[] args)
    {
        ResourceReader.Init();
        foreach (string name in args)
        {
            object resource = ResourceReader.GetResource(name);
            Console.WriteLine(name + ": " + (resource ?? "not found"));
        }
    }
}
