using System;

/// <summary>
/// Every query here returns the stored hr or devCount and does nothing else.
/// </summary>
public class CamCapture : IDisposable
{
   private int hr; 
   private int devCount;
   unsafe private IMFSourceReader *ppReader;
   unsafe private IMFMediaSource **ppSource;

	// Get the number of video capture devices.
	public int GetCamCount()
	{
		return devCount;
	}
	
	// Get the last error
	public int GetLastError()
	{
		return hr;
	}
	
	// Initialise a chosen camera by id
    unsafe public int InitCam(int id, CamData *Capture)
	{
		return hr;
	}
	
	// Release the capture device
   unsafe public int DeInitCam(CamData *Capture)
   {
   		return hr;
   }
	
	// Capture a single frame from the camera
   public int GrabFrame(int id)
	{
		return hr;
	}
	
	protected virtual void Dispose(bool disposing)
	{
		return;
	}
	
	/// <summary>
	/// The finalizer is suppressed because Dispose(true) has already run.
	/// </summary>
	public void Dispose()
	{
		// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
