// Runs each input line as a scene command, printing state or usage.
var scene = new Scene();
Console.WriteLine(scene.State());
for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
{
    Console.WriteLine(scene.Run(line) ? scene.State() : Scene.Usage);
}
