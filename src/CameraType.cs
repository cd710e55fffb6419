/// <summary>
/// The five race camera views; Build makes one "Camera" + name object for each.
/// </summary>
public enum CameraType
{
	Left, Right, Center, Back, Forward
}
