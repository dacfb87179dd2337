#:project ../src/DetectiveSquint.csproj
#:property PublishAot=false
using UnityEngine;

new DetectiveSquint.Plugin().Load();
while (Console.ReadLine() is { } line)
{
	// Saved before parsing so GetKeyDown reports only a newly entered key.
	Input.last = Input.held;
	Enum.TryParse(line, true, out Input.held);
	new Player().Update();
	Console.WriteLine(CameraController.Instance.cam.fieldOfView);
}
