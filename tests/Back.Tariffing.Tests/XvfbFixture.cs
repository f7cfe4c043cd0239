using System;
using System.Diagnostics;

namespace Back.Tariffing.Tests
{
    /// <summary>Mono's WinForms needs an X display: when DISPLAY is unset, starts Xvfb (Debian package xvfb) on a free one.</summary>
    public sealed class XvfbFixture : IDisposable
    {
        readonly Process _xvfb;

        public XvfbFixture()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                return;
            }

            // -displayfd 1 makes Xvfb pick a free display itself and write its number to standard
            // output.
            _xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1024x768x24 -nolisten tcp")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine blocks until Xvfb reports the display. DISPLAY is set for this process
            // only.
            Environment.SetEnvironmentVariable("DISPLAY", ":" + _xvfb.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            // Null when DISPLAY was already set, so an existing display is never killed.
            _xvfb?.Kill();
        }
    }
}
