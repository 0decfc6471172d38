using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ProfileFix.Tests
{
  public class ProgramTests
  {
    [Fact]
    public void MainRewritesTheDefaultCockpitLinesOfTheProfile()
    {
      string folder = Directory.CreateTempSubdirectory().FullName;
      string profile = Path.Combine(folder, "Player.PLR");
      File.WriteAllLines(profile, new[]
      {
        "Cockpit Vibration Mult1=\"1.00000\" // Primary vibration multiplier affects eyepoint position (base magnitude is in VEH or cockpit file)",
        "Cockpit Vibration Mult2=\"0.50000\" // Secondary vibration multiplier affects eyepoint orientation (base magnitude is in VEH or cockpit file)",
        "Head Physics=\"1.00000\" // Fraction of head physics movement applied to cockpit view (position AND rotation)",
        "Exaggerate Yaw=\"0.20000\" // Visually exaggerates the heading angle of the vehicle by rotating the head (which may improve \"feel\")",
      });
      Directory.SetCurrentDirectory(folder);

      Type.GetType("ProfileFix.Program, ProfileFix")
        .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
        .Invoke(null, new object[] { new string[0] });

      Assert.Equal(new[]
      {
        "Cockpit Vibration Mult1=\"0.10000\" // Primary vibration multiplier affects eyepoint position (base magnitude is in VEH or cockpit file)",
        "Cockpit Vibration Mult2=\"0.50000\" // Secondary vibration multiplier affects eyepoint orientation (base magnitude is in VEH or cockpit file)",
        "Head Physics=\"0.00000\" // Fraction of head physics movement applied to cockpit view (position AND rotation)",
        "Exaggerate Yaw=\"0.04000\" // Visually exaggerates the heading angle of the vehicle by rotating the head (which may improve \"feel\")",
      }, File.ReadAllLines(profile));
    }
  }
}
