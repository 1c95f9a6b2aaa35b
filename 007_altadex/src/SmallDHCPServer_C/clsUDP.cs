/*
 * Wraps one UdpClient that both receives and sends. The port/IP constructor binds a local endpoint
 * through StartListener and starts an asynchronous receive loop. Each completed receive raises
 * DataRcvd with the payload and the sender, then OnDataRecieved arms the next BeginReceive. Sends
 * go out through the same client, by default as broadcasts to PortToSendTo. StopListener clears
 * IsListening and closes the client, which ends the loop because the last callback returns before
 * re-arming.
 */
using System;
using System.Net;
using System.Net.Sockets;


namespace SmallDHCPServer_C
{
	public class clsUDP
	{
		public delegate void DataRcvdEventHandler(byte[] DData, IPEndPoint RIpEndPoint);

		public delegate void ErrEventHandler(string Msg);
		
		public struct UdpState
		{
			public IPEndPoint endPoint;

			public UdpClient udpClient;
		}

		private int PortToListenTo;
		
		private int PortToSendTo;

		public bool IsListening;

		public UdpState udpState;

		private IPAddress rcvCardIP = IPAddress.Any;

		public bool bEstablished;
		public event DataRcvdEventHandler DataRcvd;

		public string error = "";

		/// <summary>
		/// Creates an unbound client with no listener, so only sending is available.
		/// </summary>
		public clsUDP()
		{
			IsListening = false;
			udpState = new UdpState();
			udpState.udpClient = new UdpClient();
		}

		public clsUDP(int PortToListenTo, int PortToSendTo, string rcvCardIP = null)
		{
			try
			{
				IsListening = false;
				this.PortToListenTo = PortToListenTo;
				this.PortToSendTo = PortToSendTo;
				if(rcvCardIP != null){
					this.rcvCardIP = IPAddress.Parse(rcvCardIP);
				}else{
					this.rcvCardIP = IPAddress.Any;
				}
				// Constructor errors, such as an unparsable rcvCardIP, are caught and stored in
				// error, and bEstablished stays false.
				bEstablished = StartListener(0);
			}
			catch (Exception ex)
			{
				Console.WriteLine(error = ex.Message);
			}
		}

		public bool SendData(Byte[] Data)
		{
			return SendData(Data, "255.255.255.255");
		}

		public bool SendData(byte[] Data, string host){
			return SendData(Data, host, (ushort)PortToSendTo);
		}

		public bool SendData(byte[] Data, string host, ushort port)
		{
				try
				{
					// Once StopListener has nulled the client, this throws and the method returns
					// false.
					udpState.udpClient.Send(Data, Data.Length, host, port);
					return true;
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message + " cid=0x31");
					return false;
				}
	}

		private bool IniListnerCallBack()
		{
			try
			{
				udpState.udpClient.BeginReceive(OnDataRecieved, udpState);
				return true;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				Console.WriteLine(ex.Message);
				return false;
			}
		}

		public void OnDataRecieved(IAsyncResult asyn)
		{
            // Ends the loop after StopListener: the callback for the cancelled receive lands here
            // and does not re-arm.
            if (!IsListening)
            {
                return;
            }
			IPEndPoint remoteIpEndPoint = null;
			Byte[] DData;
			try
			{
				UdpState myState = (UdpState)asyn.AsyncState;
				UdpClient mClient = (UdpClient)myState.udpClient;
				remoteIpEndPoint = (IPEndPoint)myState.endPoint;
				// EndReceive overwrites remoteIpEndPoint with the sender's address and port.
				DData = mClient.EndReceive(asyn, ref remoteIpEndPoint);
				// Copying the delegate first means a subscriber removed between the check and the
				// call cannot cause a null invocation.
				DataRcvdEventHandler handler = DataRcvd;
				if (handler != null)
				{
					handler(DData, remoteIpEndPoint);
				}
			}
			catch (SocketException ex)
			{
				error = ex.Message;
				Console.WriteLine(ex.Message);
			}
			finally
			{
				remoteIpEndPoint = null;
				DData = null;
				// Re-arming in finally keeps listening after a socket error on one datagram. If
				// the client is closed, BeginReceive fails and IniListnerCallBack returns false.
				IniListnerCallBack();
			}
		}

		private bool StartListener(int retry_count)
		{
            IPEndPoint localIpEndPoint;
            var estbl = true;
			try
			{
                IsListening = false;
                localIpEndPoint = new IPEndPoint(rcvCardIP, PortToListenTo);
                if (udpState.udpClient != null)
				{
					udpState.udpClient.Close();
				}
				udpState.udpClient = null;
				udpState.endPoint = null;
				bool portBlockade = false;

                System.Net.NetworkInformation.IPGlobalProperties properties =
                  System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
                System.Net.IPEndPoint[] endPoints = properties.GetActiveUdpListeners();

                foreach (System.Net.IPEndPoint endPoint in endPoints)
                {
                    // Equals compares address and port exactly, so the bind is skipped only when
                    // this same endpoint is already an active UDP listener.
                    if (endPoint.Equals(localIpEndPoint))
                    {
                        portBlockade = true;
                    }
                }
                if (!portBlockade)
                {
                    udpState = new UdpState();
                    udpState.endPoint = localIpEndPoint;
                    udpState.udpClient = new UdpClient();
                    // ReuseAddress and non-exclusive use must be set before Bind to take effect.
                    udpState.udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    udpState.udpClient.ExclusiveAddressUse = false;
                    udpState.udpClient.Client.Bind(localIpEndPoint);
                    IsListening = udpState.udpClient.Client.IsBound;
                    estbl = IsListening && IniListnerCallBack();
                }
                else { estbl = IsListening = false; }
			}
			catch (Exception ex)
			{
				Console.WriteLine(error = ex.Message);
			} finally {
				// Forces the result to false whenever no client remains, for example when an
				// exception struck before a new one was created.
				estbl &= udpState.udpClient != null;
			}
			return estbl;
		}

		public bool StopListener()
		{
			try
			{
				IsListening = false;
				if (udpState.udpClient != null)
				{
					udpState.udpClient.Close();
				}
				udpState.udpClient = null;
				udpState.endPoint = null;
				return true;
			}
			catch (Exception ex)
			{
				Console.WriteLine(error = ex.Message);
				return false;
			}
		}

		~clsUDP()
		{
			try
			{
				StopListener();
				rcvCardIP = null;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
	}
}
