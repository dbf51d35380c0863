// Stand-in for the Windows Media Foundation interfaces IMFSourceReader and IMFMediaSource, an
// operating system camera API that no package serves. CamCapture only holds pointers to them, so
// they are opaque and empty.

public struct IMFSourceReader
{
}

public struct IMFMediaSource
{
}
