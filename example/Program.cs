// The start: runs the command files it is given, then the commands typed on standard input.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        PlayerPrefs.Open("PlayerPrefs.txt");
        var host = new Host();
        foreach (string file in args)
        {
            if (!host.Run(File.ReadAllText(file))) return;
        }
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!host.Run(line)) return;
        }
    }
}
