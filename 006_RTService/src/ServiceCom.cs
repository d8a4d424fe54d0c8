/*
 * Service communication object for a session ID, passing the fixed agent-server ID 6 to
 * ServiceComBase.
 */
using RTService;
using System.Net.Sockets;
using hsmVirtual.utils;
using TelveDex.Constants;
using TelveDex;

namespace RTService
{
	internal class ServiceCom : TelveDex.ServiceComBase {

		private const int AGENTSERVER_ID = 6;

		public ServiceCom(string sid) : base(sid, AGENTSERVER_ID) {
		
		}
	}

}
