/*
 * Wraps the C runtime start-up and shutdown calls on Module so that any failure, either a zero
 * return or an exception, reaches callers as a CrtDllException.
 */
using System;
using Calbelia.Khal;

namespace Calbelia.Khal.Wrapper
{
	[Serializable()]
	public class CrtDllException : System.ApplicationException
	{
		public CrtDllException (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base (info, context)
		{
		}

		public CrtDllException (string message, System.Exception innerException)
			: base (message, innerException)
		{
		}

		public CrtDllException (String message) : base (message) {}
		public CrtDllException() : base () {}
	}

	public class CrtDll
	{
		public static void Initialize()
		{
			try
			{
				// A zero result means failure; the exception thrown here is caught by the handler
				// below, so callers see it as the inner exception of a second CrtDllException.
				if( Module.__crt_dll_initialize() == 0 )
					throw new CrtDllException("Unable to initialize C Runtime");
			}
			catch(Exception e)
			{
				throw new CrtDllException("Unable to initialize C Runtime", e);
			}
		}

		public static void Terminate()
		{
			try
			{
				// Uses the same zero-means-failure rule and rewrapping as Initialize.
				if( Module.__crt_dll_terminate() == 0 )
					throw new CrtDllException("Unable to terminate C Runtime");
			}
			catch(Exception e)
			{
				throw new CrtDllException("Unable to terminate C Runtime", e);
			}
		}
	}
}
