/// <summary>
/// Single-method callback whose implementers receive a string through doReturnAction.
/// </summary>
public interface IAsyncRemoteCallback {
	void doReturnAction(string returnFromWS);
}
