using System;
using System.Linq;

// Plays level 6, 7 or 8 (the first argument) through the real scripts, with the engine stand-in
// doing the engine's part. After each step of the route it prints one line of what the level shows.
var level = new Level(args.Length > 0 ? int.Parse(args[0]) : 6);
for (int i = 0; i < level.Route.Count; i++)
{
    level.Step(i);
    var car = level.Car;
    Console.WriteLine($"== {level.Route[i].What}: car {car.name} at {car.transform.position}"
        + $" heading {car.transform.eulerAngles.y}"
        + $" | control {car.GetComponent<RCC_CarControllerV3>().canControl}"
        + $" | camera {string.Join(",", level.Cameras.Where(c => c.activeSelf).Select(c => c.name))}"
        + $" | live {string.Join(",", level.Points.Where(p => p.activeSelf).Select(p => p.name))}"
        + $" | time {level.Manager.time:0.0}");
}
Console.WriteLine($"level complete: {level.Manager.levelCompletePanel.activeSelf}");
