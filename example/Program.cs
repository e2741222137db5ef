// The start: does the host's part on the stand-in device (stubs/), launching the app's activity marked
// MainLauncher = true, and hands the device to its console.
using System;
using System.Text;

Console.OutputEncoding = Encoding.UTF8;
Android.Device device = new Android.Device();
device.Launch(typeof(Activities.SplashActivity).Assembly);
device.RunConsole(Console.In, Console.Out);
