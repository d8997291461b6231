/*
 * Contract for an API handler: its method name, success payload, and failure payload with
 * exceptions.
 */
using System.Collections;

namespace Muneris
{
	public interface IApiHandler
	{
		string GetApiMethod();
		void HandleResponse(Hashtable apiPayload);
		void HandlerFailure(Hashtable apiPayload, ArrayList exceptions);
	}
}
