using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using GameServerInfo;

namespace ArmaAddonSynchroniser
{
	public class MasterServer: IDisposable
	{
		private long serverCount;

		private bool isDisposed=false;

		public MasterServer()
		{
		}
		#region IDisposable methods
		public void Dispose()
		{
			/// Tell the Garbage Collector that our object no longer requires
			/// its finailizer to be called
			
			Dispose(true);
			GC.SuppressFinalize(this);

		}
		/// <summary>
		/// This is in case they forget to call dispose we want to also cleanup
		/// when the garbage collect is cleaning up the resources
		/// </summary>
		/// <param name="Disposing"></param>
		protected void Dispose(bool Disposing)
		{
            
			if(isDisposed == false)
			{
				if(Disposing)
				{
				}
			}
			//Mark that this object is disposed
			isDisposed = true;
		}
		/// <summary>
		/// Destructor... calls disopse with false
		/// </summary>
		~MasterServer()
		{
			Dispose(false);
		}


		#endregion


		public DataSet ListMasterServers(string pFilter)
		{
			Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram,ProtocolType.Udp);
			ASCIIEncoding encoding = new ASCIIEncoding();
			
			byte[] receiveBuffer = new byte[4096];

			byte[] ipByteBuffer = new byte[4];
			int currIndex=0;	//various purposes
			int prevIndex=0;	//various purposes
			bool gotData = false;
			bool isEndOfList= false;
			bool badIP = false;

			string ip = "";
			int port = 0;

			object[] rowData = new object[1];

			int rowCount=0;
			long serverCount=0;

			IPEndPoint newEndPoint = new IPEndPoint(0,0);
			//Create table
			DataColumn[] dcPrimary = new DataColumn[1];
			DataColumn dcIP = new DataColumn("IP",System.Type.GetType("System.String"));
			dcPrimary[0]= dcIP;
			DataSet newserverDS = new DataSet();
			newserverDS.Tables.Add("Server");
			newserverDS.Tables["Server"].Columns.Add(dcIP);

			newserverDS.Tables["Server"].PrimaryKey = dcPrimary;

			//MASTER SERVERS
			IPHostEntry MasterList =Dns.GetHostEntry("armedass.master.gamespy.com");

			/*
			Do Gamespy masterque
			*/
			IPAddress MasterIP = MasterList.AddressList[0];
			sock.Bind(new IPEndPoint(IPAddress.Any,0));
			sock.SetSocketOption(SocketOptionLevel.Socket , SocketOptionName.SendTimeout , 1000);
			sock.SetSocketOption(SocketOptionLevel.Socket , SocketOptionName.ReceiveTimeout , 1000);
			sock.Connect(new IPEndPoint(MasterIP , 28910));
			/*
			Get server list from that server
			*/
			string serverQue="0.0.0.0:0";
			while (isEndOfList==false)
			{
				byte[] data;
				// Four extra bytes cover the two header bytes, the NUL between the continuation
				// endpoint and the filter, and one trailing zero byte.
				data = new byte[4 + encoding.GetByteCount(serverQue) +
					encoding.GetByteCount(pFilter)];

				data[0] = 0x31;  //'1' character: request full list
				data[1] = 0xFF;  //nice looking padding byte

				//Filter and controls are in format ip:port chars ending with 0x0/NUL
				string filters = serverQue + "\0" + pFilter;
				encoding.GetBytes(filters, 0,
					encoding.GetByteCount(filters), data, 2);

				sock.Send(data);

				//Receive till no more data
				//Since we need to know the last IP recieved we need to PARSE the data
				EndPoint receiveEndpoint= new IPEndPoint(0,0);
				int received = 0;
				try
				{
					received = sock.ReceiveFrom(receiveBuffer, ref receiveEndpoint);
					gotData=true;
				}
				catch
				{
					gotData=false;
				}
				// A timeout or socket error ends the list with what was read so far, instead of
				// parsing the old buffer again and resending the same request.
				if (gotData == false)
				{
					break;
				}

				//server IP list starts at index 6 of receiveBuffer
                prevIndex = receiveBuffer.Length;

                // The first six bytes of each reply are skipped; addresses begin at index 6. Only
                // the bytes of this reply are read, not those left from a longer earlier one.
                currIndex = 6;
                while (currIndex + 6 <= received && ip != "0.0.0.0" && rowCount < 230)
                {
				
					Array.Copy(receiveBuffer, currIndex, ipByteBuffer, 0 /*destination index*/ , 4 /*length*/ );
					currIndex+=4;
					// The port bytes are read in host order and then swapped, so bytes 0x1F 0x90
					// come out as port 8080 on a little-endian machine.
					port = BitConverter.ToInt16(receiveBuffer,currIndex);
					port = (ushort)IPAddress.HostToNetworkOrder((short) port);
					currIndex+=2;

					//Parse our 4 Byte IP Address
					ip=String.Format("{0}.{1}.{2}.{3}", ipByteBuffer[0], ipByteBuffer[1], ipByteBuffer[2], ipByteBuffer[3]);
                    IPAddress Addr = IPAddress.Parse(ip);

					//See if data is junk (port zero or something)
					try
					{
                        newEndPoint.Address = Addr;
						newEndPoint.Port = port;

						badIP=false;
					}
					catch
					{
						badIP=true;
					}

					if(badIP==false)
					{

						//Do not add list end markers to datatable
						if ((ip != "0.0.0.0") )
						{
							//Add IP to datatable, but only if DataTable does not already contain it
                            rowData[0] = newEndPoint.ToString();
                            
							//Check if already here
							if(newserverDS.Tables["Server"].Rows.Find(newEndPoint.ToString()) == null)
							{
								// The IP column is the primary key, so an endpoint already in the
								// table is skipped instead of throwing on a duplicate key.
								newserverDS.Tables["Server"].Rows.Add(rowData);
							}
						}
					}

					serverCount++;
					rowCount++;

				}
				
				//Set Que to current
				serverQue = ip+":" + port;
				// The per-reply entry cap starts again for the next request, while serverCount
				// keeps adding up across every reply.
				rowCount=0; //Resets every 
				//Is this the end of the list?
				if (serverQue == "0.0.0.0:0")
				{
					isEndOfList = true;
				}
			}
			// The local count shadows the field, so ServerCount only changes once the whole list
			// has been read.
			this.serverCount=serverCount;
			
			sock.Close();
			return(newserverDS);
		}
		

		public long ServerCount
		{
				get { return(serverCount); }
		}
	}
}
