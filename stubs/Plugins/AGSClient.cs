// Stand-in for the Amazon GameCircle plug-in's client (class AGSClient). Not a copy of the maker's
// code; written from the game's calls in src/. The service is not ready unless a test says so.
public static class AGSClient
{
	// What IsServiceReady answers; tests set it.
	public static bool ServiceReady;

	public static bool IsServiceReady()
	{
		return ServiceReady;
	}

	public static void Reset()
	{
		ServiceReady = false;
	}
}
