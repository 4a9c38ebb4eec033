using System;
using System.Diagnostics;
using Xunit;

public class Tests {
	// Runs the example as its users do; the output is split at each command, [0] being the first frame.
	static string[] Run(string input, string args = "", string nofill = "") {
		var p = Process.Start(new ProcessStartInfo("dotnet", "Example.dll " + args) { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true, Environment = { ["NOFILL"] = nofill } });
		p.StandardInput.Write(input);
		p.StandardInput.Close();
		return p.StandardOutput.ReadToEnd().Split("> ");
	}

	[Fact]
	public void MainMenuOnFirstLoad() {
		var s = Run("")[0];
		Assert.Contains("Target frame rate 60\nSaved Restart = 0\n", s);
		Assert.Contains("Analytics: Main Menu", s);
		Assert.EndsWith("Active: Ads, Analytics, Main Menu\n", s);
	}
}
