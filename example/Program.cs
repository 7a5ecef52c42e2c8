/*
 * Parses a version argument and asset names, loads each named texture through the 4.0 or 3.1
 * loader, then prints its size and one line per pixel row, each pixel as eight hex digits of its
 * ARGB value. The 4.0 path reads results from SuperTexture's static fields, so each load replaces
 * the last one's values.
 */
using System;
using System.Linq;
using BuildXnb3._1;
using SuperXNB;

namespace Example
{
    /// <summary>The caller of both parts: example 4.0|3.1 NAME... prints each texture's size and pixels as AARRGGBB
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || (args[0] != "4.0" && args[0] != "3.1"))
            {
                Console.Error.WriteLine("usage: example 4.0|3.1 NAME...");
                return 1;
            }
            // Runs once before any 4.0 load, the same order the tests follow.
            if (args[0] == "4.0")
                SuperXNBBegin.Main();
            foreach (string name in args.Skip(1))
            {
                int w = 0, h = 0;
                System.Drawing.Color[] pixels;
                if (args[0] == "4.0")
                {
                    SuperXNBBegin.LoadTexture(name);
                    (pixels, w, h) = (SuperTexture.gameTextureData, SuperTexture.width, SuperTexture.height);
                }
                else
                    pixels = BuildXnb3_1.LoadTexture(name, ref w, ref h);
                Console.WriteLine(name + ": " + w + "x" + h);
                // Row y is the w pixels starting at y*w, so in a 2x2 texture row 1 holds pixels 2
                // and 3.
                for (int y = 0; y < h; y++)
                    Console.WriteLine(string.Join(" ", pixels.Skip(y * w).Take(w).Select(c => c.ToArgb().ToString("X8"))));
            }
            return 0;
        }
    }
}
