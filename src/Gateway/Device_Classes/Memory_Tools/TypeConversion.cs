namespace Gateway.Device_Classes.Memory_Tools
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Linq;
	using System.Windows.Forms;
	using System.IO.Ports;
	using System.Globalization;

	public class typeConversion
	{
		#region | Constructors |

		public typeConversion()
		{
			this.englishCanadaDateTimeFormatInfo = new System.Globalization.CultureInfo( "en-CA", false ).DateTimeFormat;
		}

		#endregion

		#region | Variables |

		System.Globalization.DateTimeFormatInfo englishCanadaDateTimeFormatInfo;
		commonUtils myCommonUtils = new commonUtils();

		#endregion

		#region | Byte Based Methods |

		/// <summary>
		/// Flips a give byte array
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public byte[] reverseByteArray( byte[] data )
		{
			byte[] result = new byte[ data.Length ];

			for( int i = 0; i < data.Length; i++ )
			{
				result[ i ] = data[ data.Length - 1 - i ];
			}
			return result;
		}

		private byte bitOn( byte val, byte theBit )
		{
			byte mask = Convert.ToByte( 1 << theBit );

			val |= mask;

			return val;
		}

		private byte bitOff( byte val, byte theBit )
		{
			byte mask = Convert.ToByte( 1 << theBit );
			mask = Convert.ToByte( mask ^ 0xFF );

			val &= mask;

			return val;
		}

		private bool isBitSet( byte val, byte theBit )
		{
			byte mask = Convert.ToByte( 1 << theBit );

			return !( ( val & mask ) == 0 );
		}

		public string byteToHex( byte myByte )
		{
			return myByte.ToString( "X2" );
		}

		public string intToHex( int myInt, int length )
		{
			if( length < 1 )
			{
				length = 1;
			}

			return myInt.ToString( "X" + Convert.ToString( length ) );
		}

		public byte charToByte( char myChar )
		{
			if( myChar < 256 )
				return (byte)myChar;
			else
				throw new Exception( "character overflows a byte" );
		}

		public char[] byteArrayToCharArray( byte[] myByteArray )
		{
			char[] result = new char[ myByteArray.Length ];

			for( int i = 0; i < myByteArray.Length; i++ )
			{
				result[ i ] = (char)myByteArray[ i ];
			}

			return result;
		}

		public string byteArrayToCharString( byte[] myByteArray )
		{
			string result = "";

			for( int i = 0; i < myByteArray.Length; i++ )
			{
				result = result + (char)myByteArray[ i ];
			}

			return result;
		}

		public byte[] charArrayToByteArray( char[] myCharArray )
		{
			byte[] result = new byte[ myCharArray.Length ];

			for( int i = 0; i < result.Length; i++ )
			{
				result[ i ] = charToByte( myCharArray[ i ] );
			}

			return result;
		}

		public byte[] StringToByteArray( string myString )
		{
			byte[] result = new byte[ myString.ToCharArray().Length ];

			int k = 0;
			foreach( char c in myString.ToCharArray() )
			{
				result[ k ] = (byte)c;
				k++;
			}

			return result;
		}

		public byte intToBCD( int value )
		{
			int tens;
			int ones;

			if( value < 10 )
			{
				tens = 0;
				ones = value;
			}
			else
			{
				string decimalText = value.ToString();
				tens = Convert.ToInt16( decimalText[ 0 ] ) - 48;
				ones = Convert.ToInt16( decimalText[ 1 ] ) - 48;
			}

			return Convert.ToByte( tens * 16 + ones );
		}

		public byte[] HexStringToByteArray( string Hex )
		{
			byte[] bytes;
			int byteCount;
			string HexDecoderArray = "0123456789ABCDEF";

			if( Hex.Length % 2 == 1 )
			{ Hex = "0" + Hex; }
			byteCount = Hex.Length / 2;
			bytes = new byte[ byteCount ];
			for( int i = 0, j = 0; j < Hex.Length; j += 2, i++ )
			{
				bytes[ i ] = (byte)( HexDecoderArray.IndexOf( Char.ToUpper( (char)Hex[ j ] ) ) << 4 );
				bytes[ i ] |= (byte)HexDecoderArray.IndexOf( Char.ToUpper( (char)Hex[ j + 1 ] ) );
			}
			return bytes;
		}

        public string ByteArrayToHexString ( byte[] Bytes)
        {
            StringBuilder Result;
            string HexAlphabet = "0123456789ABCDEF";

            Result = new StringBuilder();
            if (Bytes != null)
            {
                foreach (byte B in Bytes)
                {
                    Result.Append(HexAlphabet[B >> 4]);
                    Result.Append(HexAlphabet[B & 0xF]);
                }
            }
            return Result.ToString();
        }

        public string ByteArrayToHexString( byte[] Bytes, string separator)
        {
            StringBuilder Result;
            string HexAlphabet = "0123456789ABCDEF";

            Result = new StringBuilder();
            if (Bytes != null)
            {
                foreach (byte B in Bytes)
                {
                    Result.Append(HexAlphabet[B >> 4]);
                    Result.Append(HexAlphabet[B & 0xF]);
                    Result.Append(separator);
                }
            }
            return Result.ToString();
        }

        public string ByteArrayToHexString( byte[] Bytes, string separator, int maxBytesPerLine)
        {
            StringBuilder Result;
            string HexAlphabet = "0123456789ABCDEF";

            Result = new StringBuilder();
            int bytesInLine = 0;
            if (Bytes != null)
            {
                if (maxBytesPerLine > 0)
                {
                    foreach (byte B in Bytes)
                    {
                        Result.Append(HexAlphabet[B >> 4]);
                        Result.Append(HexAlphabet[B & 0xF]);
                        Result.Append(separator);
                        bytesInLine ++;
                        if (bytesInLine >= maxBytesPerLine)
                        {
                            Result.Append(Convert.ToChar(10));
                            bytesInLine = 0;
                        }
                    }
                }
                else
                {
                    foreach (byte B in Bytes)
                    {
                        Result.Append(HexAlphabet[B >> 4]);
                        Result.Append(HexAlphabet[B & 0xF]);
                        Result.Append(separator);
                    }
                }
                //get rid of the last line break if there.
                if (Result.Length > 0)
                {
                    if (Result[Result.Length - 1] == Convert.ToChar(10))
                    {
                        Result.Remove(Result.Length - 1, 1);
                    }
                }
            }

            return Result.ToString();
        }

        public uint assembleFourByteUInt(byte top, byte veryHigh, byte high, byte low)
        {
            byte[] combinedBytesLSB = new byte[4];
            combinedBytesLSB[3] = top;
            combinedBytesLSB[2] = veryHigh;
            combinedBytesLSB[1] = high;
            combinedBytesLSB[0] = low;

            return BitConverter.ToUInt32(combinedBytesLSB, 0);
        }

        public int assembleFourByteInt(byte veryHigh, byte high, byte low, byte veryLow )
        {
            byte[] combinedBytesLSB = new byte[4];
            combinedBytesLSB[ 3 ] = veryHigh;
            combinedBytesLSB[ 2 ] = high;
            combinedBytesLSB[ 1 ] = low;
            combinedBytesLSB[ 0 ] = veryLow;

            return BitConverter.ToInt32(combinedBytesLSB, 0);
        }

		public double assembleEightByteFloat( byte[] bytes )
		{
			return BitConverter.ToDouble( bytes, 0 );
		}

        public double hexToFloat( byte[] hexValue )
        {
            byte[] reversedHexValue = reverseByteArray( hexValue );

            return BitConverter.ToSingle( reversedHexValue, 0 );
        }

        public double hexToDouble( byte[] hexValue )
        {
            byte[] reversedHexValue = reverseByteArray( hexValue );

            return BitConverter.ToDouble( reversedHexValue, 0 );
        }

        public int hexToInt( string hexString )
        {
            return Int32.Parse( hexString, System.Globalization.NumberStyles.HexNumber );
        }

        public byte[] floatToHex( double floatValue )
        {
            return reverseByteArray( BitConverter.GetBytes( Convert.ToSingle( floatValue ) ) );
        }

        public byte[] doubleToHex( double doubleValue )
        {
            return reverseByteArray( BitConverter.GetBytes( doubleValue ) );
        }

		public string intToBinary( int value )
		{
			int toBase = 2;
			return Convert.ToString( value, toBase );
		}

        public string intToBinary(uint value)
        {
            int toBase = 2;
            return Convert.ToString(value, toBase);
        }

        public int binaryToInt( string value )
        {
            int fromBase = 2;
            return Convert.ToInt32( value, fromBase );
        }

        public byte[] picToFloat( byte[] picValue )
        {
            bool isMSBOne = false;

            if( isBitSet( picValue[ 0 ], 0 ) == true )
                isMSBOne = true;

            int newByte = myCommonUtils.integerWrapAround( picValue[ 0 ] >> 1, 0, 0xFF );

            picValue[ 0 ] = Convert.ToByte( newByte );

            if( isBitSet( picValue[ 1 ], 7 ) == true )
                picValue[ 0 ] = bitOn( picValue[ 0 ], 7 );

            if( isMSBOne == true )
                picValue[ 1 ] = bitOn( picValue[ 1 ], 7 );
            else
                picValue[ 1 ] = bitOff( picValue[ 1 ], 7 );

            return picValue;
        }

        public byte[] floatToPic( byte[] floatValue )
        {
            bool isLSBOne = false;

            if( isBitSet( floatValue[ 0 ], 7 ) == true )
                isLSBOne = true;

            int newByte = myCommonUtils.integerWrapAround( floatValue[ 0 ] << 1, 0, 0xFF );

            floatValue[ 0 ] = Convert.ToByte( newByte );

            if( isBitSet( floatValue[ 1 ], 7 ) == true )
                floatValue[ 0 ] = bitOn( floatValue[ 0 ], 0 );

            if( isLSBOne == true )
                floatValue[ 1 ] = bitOn( floatValue[ 1 ], 7 );
            else
                floatValue[ 1 ] = bitOff( floatValue[ 1 ], 7 );

            return floatValue;
        }

		#endregion
	}
}
