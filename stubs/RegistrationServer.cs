// Stand-in for the user registration server, a sign-in service that cannot be had here.
// It always refuses, so no registration succeeds and the trial limit stays in force.
namespace JalnoZo
{
    static class RegistrationServer
    {
        /// <summary>Asks the server to register the user; the stand-in always answers false.</summary>
        public static bool Regist(string loginID, string password, string appName)
        {
            return false;
        }
    }
}
