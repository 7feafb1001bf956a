// stubs/Launcher: the device's part. It creates the app's MainLauncher activity, calls its OnCreate
// on the UI thread and runs that thread's loop until the process is stopped.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;

var activityType = typeof(BralaNo.Droid.MainActivity).Assembly.GetTypes()
    .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

Looper.PrepareMainLooper();
var activity = (Activity)Activator.CreateInstance(activityType);
new Handler(Looper.MainLooper).Post(() => new Instrumentation().CallActivityOnCreate(activity, null));
Looper.Loop();
