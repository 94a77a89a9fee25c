/*
 * Returns a copy of a URI with its port replaced.
 */
using System;

namespace PCEHR.Adaptor
{
	public static class UriExtensions
	{
		public static Uri SetPort(this Uri uri, int newPort)
		{
			// UriBuilder keeps the other parts; a port of -1 means the scheme's default, and
			// values outside -1 to 65535 throw.
			return new UriBuilder(uri) { Port = newPort }.Uri;
		}
	}
}
