/// <summary>
/// The app servers a build can talk to. Setup picks one through StaticClient.SetServerToUse; the
/// host behind each comes from the client's settings (StaticConfig), never from the code.
/// </summary>
public enum GFCMobileServerName
{
	ProductionServer,
	StagingServer,
	DevelopmentServer
}
