/*
 * Turns a configured authentication name into a SqlAuthenticationMethod using a fixed table of
 * entries. The constructor picks the first entry whose Pattern matches the given text through
 * Strings.Match, falls back to the first entry for null or blank input, and throws a
 * GeneralException listing the accepted Names when nothing matches. Name and Method then read from
 * the chosen entry.
 */
using System.Data.SqlClient;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database.Service {
    public class SQLAuthenticationFromName {
        public class AuthenticationMethodName {
            public SqlAuthenticationMethod Method;
            public string Pattern;
            [CompileTimeAnalysis(StringClass.Debugging)]
            public string Name;
        }
        /// <summary>
        /// Order matters: entry 0 (NotSpecified) is the default for blank input, and when several
        /// Patterns match, the earliest entry wins.
        /// </summary>
        public static AuthenticationMethodName[] AuthenticationMethods = new AuthenticationMethodName[] {
            new AuthenticationMethodName() { Method=SqlAuthenticationMethod.NotSpecified,Pattern=GeneralKeyBuilder.I("Windowauthentication"),Name=GeneralKeyBuilder.I("WindowAuthentication")},
            new AuthenticationMethodName() { Method=SqlAuthenticationMethod.SqlPassword,Pattern=GeneralKeyBuilder.I("sqlPassword"),Name=GeneralKeyBuilder.I("SQLPassword")},
            new AuthenticationMethodName() { Method=SqlAuthenticationMethod.ActiveDirectoryPassword,Pattern=GeneralKeyBuilder.I("ActiveDirectoryPassword"),Name=GeneralKeyBuilder.I("ActiveDirectoryPassword")},
            new AuthenticationMethodName() { Method=SqlAuthenticationMethod.ActiveDirectoryIntegrated,Pattern=GeneralKeyBuilder.I("ActiveDirectoryIntegrated"),Name=GeneralKeyBuilder.I("ActiveDirectoryIntegrated")}
        };
        /// <summary>
        /// Chosen table entry, set only in the constructor and non-null once construction succeeds.
        /// </summary>
        private AuthenticationMethodName AMN;
        public SQLAuthenticationFromName([Invariant] string authenicationName) {
            if (string.IsNullOrWhiteSpace(authenicationName))
                AMN = AuthenticationMethods[0];
            else {
                AMN = AuthenticationMethods.Where(e => Strings.Match(authenicationName, e.Pattern)).FirstOrDefault();
                // FirstOrDefault yields null when no Pattern matches; the message joins every
                // entry's Name with "', '" so the user sees all allowed values.
                if (AMN == null)
                    throw new GeneralException(KB.K("{0}=\"{1}\" is unknown, Authentication must be one of '{2}'"), GeneralKeyBuilder.I("/Authentication"), authenicationName, string.Join("', '", AuthenticationMethods.Select(e => e.Name)));
            }
        }
        public string Name {
            get { return AMN.Name; }
        }
        public SqlAuthenticationMethod Method {
            get { return AMN.Method; }
        }
    }
}
