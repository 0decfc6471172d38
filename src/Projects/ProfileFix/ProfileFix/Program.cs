/*
 * Rewrites the first .PLR file found in the working directory in place, turning down four exact
 * cockpit view settings. The whole file is read into an array, matching entries are replaced by
 * index in one pass, and the array is written back over the same file.
 */
using System;
using System.IO;

namespace ProfileFix
{
  class Program
  {
    static void Main(string[] args)
    {
      Console.WriteLine("Updating Profile...");

      // Searches only the current directory; if no file matches, indexing matches[0] below throws.
      string[] matches = Directory.GetFiles(".", "*.PLR");

      string[] text = File.ReadAllLines(matches[0]);

      // Tracks the array position of s, since foreach gives the value but not the index.
      int LoopIndex = 0;

      // Look over all the lines and replace the content where appropriate.

      foreach (string s in text)
      {
        // Matches only the whole line verbatim, so any other value, spacing or comment text leaves
        // the line unchanged.
        if (s == "Cockpit Vibration Mult1=\"1.00000\" // Primary vibration multiplier affects eyepoint position (base magnitude is in VEH or cockpit file)")
        {
          text[LoopIndex] = "Cockpit Vibration Mult1=\"0.10000\" // Primary vibration multiplier affects eyepoint position (base magnitude is in VEH or cockpit file)";
        }
        if (s == "Cockpit Vibration Mult2=\"1.00000\" // Secondary vibration multiplier affects eyepoint orientation (base magnitude is in VEH or cockpit file)")
        {
          text[LoopIndex] = "Cockpit Vibration Mult2=\"0.10000\" // Secondary vibration multiplier affects eyepoint orientation (base magnitude is in VEH or cockpit file)";
        }
        if (s == "Head Physics=\"1.00000\" // Fraction of head physics movement applied to cockpit view (position AND rotation)")
        {
          text[LoopIndex] = "Head Physics=\"0.00000\" // Fraction of head physics movement applied to cockpit view (position AND rotation)";
        }
        if (s == "Exaggerate Yaw=\"0.20000\" // Visually exaggerates the heading angle of the vehicle by rotating the head (which may improve \"feel\")")
        {
          text[LoopIndex] = "Exaggerate Yaw=\"0.04000\" // Visually exaggerates the heading angle of the vehicle by rotating the head (which may improve \"feel\")";
        }
        LoopIndex++;
      }

      //Write out the replacement text to the file.

      File.WriteAllLines(matches[0], text);

      Console.WriteLine("Finished Updating Profile...");
    }
  }
}
