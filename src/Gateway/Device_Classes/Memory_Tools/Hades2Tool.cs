namespace Gateway.Device_Classes.Memory_Tools
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public class diagnosticObject
	{
		#region | Constructors |

		public diagnosticObject()
		{
			name = "";
			status = "";
			statusEnumeration = -1;
		}

		public diagnosticObject( string name, string status, int statusEnumeration )
		{
			this.name = name;
			this.status = status;
			this.statusEnumeration = statusEnumeration;
		}

		#endregion
		
		#region | Variables |

		public string name;
		public string status;
		public int statusEnumeration;

		#endregion

	}

	class Hades2CurrentDrawFile: genericCurrentDrawFile
	{
		public Hades2CurrentDrawFile()
		{
			englishCanadaCultureInfo = new System.Globalization.CultureInfo( "en-CA" );
			boardType = deviceResource.hades2;
			supportedTools = new List<string>();
			supportedTools.Add( "Modular Memory Gauge" );
			if( ReadFile( deviceResource.Hades2_Current_Draw ) == true )
			{
				equalizeArrayListSize();
				ValidCurrentDrawFile = true;
			}
			else
			{
				ValidCurrentDrawFile = false;
			}
		}
	}
}
