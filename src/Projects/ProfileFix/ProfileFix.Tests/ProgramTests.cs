/*
 * Checks that running the ProfileFix program's Main against a Player.PLR in the working directory
 * rewrites three cockpit settings and leaves the secondary vibration line as it was. The test
 * writes a four-line profile into a fresh temp folder, makes that folder current, invokes Main by
 * reflection with no arguments, then compares the file line by line.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ProfileFix.Tests
{
  public class ProgramTests
  {
    /// <summary>
    /// The {0} placeholder takes the five-decimal value, so one template serves both the input and
    /// the expected line.
    /// </summary>
    const string Mult1 = "Cockpit Vibration Mult1=\"{0}\" // Primary vibration multiplier affects eyepoint position (base magnitude is in VEH or cockpit file)";
    const string Mult2 = "Cockpit Vibration Mult2=\"0.50000\" // Secondary vibration multiplier affects eyepoint orientation (base magnitude is in VEH or cockpit file)";
    const string HeadPhysics = "Head Physics=\"{0}\" // Fraction of head physics movement applied to cockpit view (position AND rotation)";
    const string Yaw = "Exaggerate Yaw=\"{0}\" // Visually exaggerates the heading angle of the vehicle by rotating the head (which may improve \"feel\")";

    [Fact]
    public void MainRewritesTheDefaultCockpitLinesOfTheProfile()
    {
      string folder = Directory.CreateTempSubdirectory().FullName;
      string profile = Path.Combine(folder, "Player.PLR");
      File.WriteAllLines(profile, new[]
      {
        string.Format(Mult1, "1.00000"), Mult2, string.Format(HeadPhysics, "1.00000"), string.Format(Yaw, "0.20000"),
      });
      Directory.SetCurrentDirectory(folder);

      // Main is static and non-public, so it is reached through reflection with
      // BindingFlags.NonPublic.
      Type.GetType("ProfileFix.Program, ProfileFix")
        .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
        .Invoke(null, new object[] { new string[0] });

      // Expected: Mult1 goes from 1.0 to 0.1, Head Physics from 1.0 to 0.0, Yaw from 0.2 to 0.04,
      // and Mult2 stays at 0.5.
      Assert.Equal(new[]
      {
        string.Format(Mult1, "0.10000"), Mult2, string.Format(HeadPhysics, "0.00000"), string.Format(Yaw, "0.04000"),
      }, File.ReadAllLines(profile));
    }
  }
}
