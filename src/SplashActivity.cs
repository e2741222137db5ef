/*
 * Shows a full-screen portrait splash for about three seconds, then opens LoginActivity and closes
 * itself. OnCreate fixes the end time, OnAttachedToWindow starts a thread that waits for it, and
 * StartLogin runs on the UI thread.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using PasswordSaver;

namespace Activities
{
	[Activity (Label = "مديريت پسورد ها", MainLauncher = true, Icon = "@drawable/icon")]
	public class SplashActivity : Activity
	{
		int splashDuration;
		DateTime splashEndTime;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			base.RequestWindowFeature (WindowFeatures.NoTitle);
			this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
			this.Window.SetFlags (Android.Views.WindowManagerFlags.Fullscreen, Android.Views.WindowManagerFlags.Fullscreen);
			this.splashDuration = 3000;
			this.SetContentView (Resource.Layout.Splash);
			this.splashEndTime = DateTime.Now.AddMilliseconds (this.splashDuration);
		}
		public override void OnAttachedToWindow ()
		{
			base.OnAttachedToWindow ();
			new global::System.Threading.Thread (this.WaitForSplash).Start ();
		}
		void StartLogin ()
		{
			// A splash closed during the wait starts no login.
			if (base.IsFinishing)
				return;
			Intent intent = new Intent (this, typeof(LoginActivity));
			base.StartActivity (intent);
			base.Finish ();
		}
		/// <summary>
		/// Checks the time once a second, so the wait ends at the first check at or past the end
		/// time. If attached 200 ms after OnCreate, checks fall near 200, 1200, 2200 and 3200 ms.
		/// </summary>
		void WaitForSplash ()
		{
			while (DateTime.Now < this.splashEndTime)
				global::System.Threading.Thread.Sleep (1000);
			this.RunOnUiThread (this.StartLogin);
		}
	}
}
