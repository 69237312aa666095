// Stand-in for the Android device: the start.
using Android;

Console.WriteLine(Host.Launch(typeof(SytaNia.Resource)));
string command;
while (Host.Running && (command = Console.ReadLine()) != null && command != "quit")
    Console.WriteLine(Host.Run(command));
