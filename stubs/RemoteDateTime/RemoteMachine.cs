// Stand-in for RemoteDateTime, which asks a remote (server) machine for its clock.
// Here this machine stands for the server, so its own clock answers.
using System;

namespace RemoteDateTime
{
    public class RemoteMachine
    {
        public DateTime GetDateTime(string machineName)
        {
            return DateTime.Now;
        }
    }
}
