using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries {
	/// <summary>
	/// Handle local data on the domain and ips of the machine.
	/// </summary>
	public static class DomainAndIP {
		public static bool SameComputer([Invariant]string a, [Invariant]string b) {
			if (string.Compare(a, b, true) == 0)
				return true; // Save lots of time in common cases
			try {
				// Resolution failures make IpAddresses return an empty list, so unresolvable names
				// compare as different computers instead of throwing.
				return IpAddresses(a).Intersect(IpAddresses(b)).Any();
			}
			catch (SocketException) {
				return false; // neither side resolved it so they are not the same
			}
		}

		/// <summary>
		/// Return the IP addresses of this machine
		/// </summary>
		public static IPAddress[] MyIpAddresses =>
			IpAddresses(Environment.MachineName).ToArray();

		/// <summary>
		/// Return the full name as resolved by DNS (so it does not take loopback into account)
		/// </summary>
		public static string MyDnsName {
			get {
				try {
					return Dns.GetHostEntry(Environment.MachineName).HostName;
				} catch (SocketException) {
					return Environment.MachineName;
				}
			}
		}
		/// <summary>
		/// Return whether the given name (presumed to be a name somewhere on the network) is this machine, by name or an ip address.
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static bool IsThisComputer([Invariant]string c) {
			// "." is compared case-sensitively; case makes no difference to it anyway.
			if (c == MyDnsName || String.Compare(c, Environment.MachineName, true) == 0
				 || String.Compare(c, "localhost", true) == 0 || String.Compare(c, ".") == 0)
				return true;
			try {
				// The catch treats any lookup failure as "not this computer".
				return IpAddresses(c).Intersect(MyIpAddresses).Any();
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// Cache DNS lookup results
		/// </summary>
		struct CachedEntry {
			public string Name;
			public IEnumerable<IPAddress> IPAddresses;
			public DateTime t;
		}

		private static Dictionary<string, CachedEntry> dnsCache = new Dictionary<string, CachedEntry>();

		/// <summary>
		/// Return the IP addresses of a machine by name
		/// </summary>
		/// <param name="c">The unqualified machine name (resolved according to our DNS chain) or IP address to lookup, null denotes self.</param>
		public static IEnumerable<IPAddress> IpAddresses([Invariant]string c) {
			// Entries stay fresh for 10 seconds of local time; a null name skips the cache because
			// Dictionary rejects null keys.
			if (c != null && dnsCache.ContainsKey(c) && dnsCache[c].t + TimeSpan.FromSeconds(10) > DateTime.Now)
				return dnsCache[c].IPAddresses;
			// Empty, "localhost" and "." are rewritten to the DNS name, so all of them share one
			// cache entry under that name.
			if (String.IsNullOrWhiteSpace(c) || string.Compare(c, "localhost", true) == 0 || c == ".")
				c = MyDnsName; // replace with host name, fixes an incompatibility with common network layouts if the local machine does not name itself in its own /etc/hosts, but resolves "localhost" to the loopback address through its own /etc/hosts
			IEnumerable<IPAddress> r;
			try {
				r = Dns.GetHostAddresses(c);
				// Include IPv4 loopback addresses as well as others if we are given a loopback address
				if (r.Any(e => IPAddress.IsLoopback(e))) {
					// Union is lazy, so the cached sequence runs this union again each time it is
					// enumerated.
					r = r.Union(Dns.GetHostEntry(Dns.GetHostName()).AddressList);
				}
			} catch (SocketException) {
				r = new List<IPAddress>();
			}
			// We still cache the results when they are not there so we don't go around trying all the search alternatived every time we look
			dnsCache[c] = new CachedEntry { Name = c, IPAddresses = r, t = DateTime.Now };
			return r;
		}

		/// <summary>
		/// Return whether the given machine can be resolved to its IP address
		/// </summary>
		/// <param name="c">The unqualified machine name (resolved according to our DNS chain) to lookup</param>
		public static bool HasIPAddresses([Invariant]string c) {
			return IpAddresses(c).Any();
		}

		/// <summary>
		/// Return the domain name we logged in using
		/// </summary>
		/// <returns>The login domain name</returns>
		public static String GetDomainName() {
			// On a machine that is not in a domain, the user domain equals the machine name, so
			// null is returned to mean "no domain".
			return String.Compare(System.Environment.UserDomainName, System.Environment.MachineName, true) != 0 ? System.Environment.UserDomainName : null;
		}

		/// <summary>
		/// Resolves the machine name using DNS. IF no DNS resolution is possible, does not fail but returns the name it was given unmodified.
		/// </summary>
		/// <param name="name">The machine name to resolve</param>
		/// <returns></returns>
		public static String GetFullDnsName(string name) {
			try {
				var h = Dns.GetHostEntry(name);
				return h.HostName;
			} catch (Exception) {
				return name;
			}
		}
	}
}
