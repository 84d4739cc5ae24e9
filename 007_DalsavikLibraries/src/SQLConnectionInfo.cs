namespace Dalsavik.Libraries {
	/// <summary>
	/// This class is a collection of the properties
	/// </summary>
	public class SQLConnectionInfo {
		public SQLConnectionInfo(
			[Dalsavik.Libraries.Translation.Invariant]
			string connection
			) {
			OriginalConnection = connection;
			Connection = connection.Trim();
			int portlen = 0;
			int serverend = Connection.Length;
			// Sort out the various styles of connection strings.
			// We deal with 4 possible special formats:
			// * np:\\server\pipe\sql\query
			//		div = ':' -> named pipe; the server is taken from the pipe path
			// * machine,port
			//		div = ',' -> the port follows the server name
			// * machine\instance
			// * machine
			int divider = Connection.IndexOfAny(
				Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("\\:,").ToCharArray());
			if(divider < 0) {
				// This is simply a hostname
				Server = Connection.Trim();
			} else if(Connection[divider] == ':') {
				if(Connection.ToLowerInvariant().StartsWith(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("np:\\"))) {
					portlen = divider + 3;
					serverend = Connection.IndexOf('\\', portlen);
					if(serverend < 0) {
						serverend = Connection.Length;
					}
					Server = Connection.Substring(portlen, (serverend - portlen)).Trim();
					Instance = (Strings.IFormat("np:\\\\%\\{0}", Connection.Substring(divider + 1))).Trim();
					divider = -1;
				} else {
					Server = null;
					Instance = Connection;
					return;
				}
			} else {
				Server = Connection.Substring(0, divider).Trim();
				serverend = divider;
				if(string.Compare(Server, Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("(localDB)"), true) == 0) {
					// Will need to convert to an attach connection before trying to open a table
					Port = -1;	// So we know it's a now required hack
					PortAsString = Server;
					Server = System.Environment.MachineName;
				}
			}

			if(divider >= 0 && Connection[divider] == ',') {
				// ,port
				int dsep = Connection.IndexOf('\\');
				PortAsString = Connection.Substring(divider + 1, (dsep < 0 ? Connection.Length : dsep) - (divider + 1)).Trim();
				if(!int.TryParse(PortAsString, out Port)) {
					Port = -1;	// undefined
				}
				divider = dsep;
			}

			if(Instance == null && divider >= 0) {
				Instance = Connection.Substring(divider + 1).Trim();
			}
			if(Instance == null) {
				Instance = Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("");
			}

			// If the server name is not the same as our own machine name but refers to this computer,
			// rewrite it as our own machine name, also in our connection string.
			if(string.Compare(Server, System.Environment.MachineName, true) != 0 && DomainAndIP.SameComputer(Server, System.Environment.MachineName)) {
				Server = System.Environment.MachineName;
				Connection = Connection.Remove(portlen, serverend - portlen).Insert(portlen, System.Environment.MachineName);
			}
		}
		public string PortAsString;
		public string Server = System.Environment.MachineName;
		// -1 is used as an indicator of an undefined port
		public int Port = 1433;
		public string Instance;
		public string OriginalConnection;
		public string Connection;

		public bool Same(SQLConnectionInfo other) {
			if(other == null) {
				return false;
			}
			if(Connection == other.Connection) {
				return true;
			}
			if(Server == null || other.Server == null) {
				return false;
			}
			if(!DomainAndIP.SameComputer(Server, other.Server) || string.Compare(Instance, other.Instance, true) != 0) {
				return false;
			}
			if(Port != -1 && Port == other.Port || PortAsString == other.PortAsString) {
				return true;
			}
			return false;
		}
	}
}
