/// <summary>
/// The capture data that CamCapture.InitCam and DeInitCam are handed. They use none of its
/// members, so it holds none.
/// </summary>
public struct CamData
{
}
