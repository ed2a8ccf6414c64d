// The host's part: loads the plugin as the loader does, then updates two cannons as the game does.
using System;
using System.Reflection;
using NoMoreSoundCannons;

var flags = BindingFlags.Instance | BindingFlags.NonPublic;
typeof(Plugin).GetMethod("Awake", flags).Invoke(new Plugin(), null);
var cannons = new[] { new SoundCannon(), new SoundCannon() };
var update = typeof(SoundCannon).GetMethod("Update", flags);
for (var frame = 0; frame < 10; frame++)
{
    foreach (var cannon in cannons)
    {
        // Unity updates only active objects.
        if (cannon.gameObject.activeSelf) update.Invoke(cannon, null);
    }
}
foreach (var cannon in cannons)
{
    Console.WriteLine("Cannon " + (cannon.gameObject.activeSelf ? "in the world" : "removed")
        + ", charge " + cannon.Charge + ", shots " + cannon.Shots + ".");
}
