/*
 * Turns a resource stream into bytes. The stream opens with a three-byte header whose first byte,
 * bitwise inverted, holds flags: 2 asks for DES decryption and 8 asks for Deflate decompression.
 * Every call writes through two static MemoryStreams, so Decode takes a lock around DecodeCore.
 * The mode-taking overload retries without the lock when taking it throws HostProtectionException.
 * The result is a fresh array taken from the last buffer written, or the stream's remaining bytes
 * when neither step ran.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Threading;
namespace TimelineTools
{
	internal sealed class ResourceDecoder
	{
		private static readonly object SyncRoot;
		private static readonly MemoryStream decryptBuffer;
		private static readonly MemoryStream inflateBuffer;
		static ResourceDecoder()
		{
			ResourceDecoder.decryptBuffer = null;
			ResourceDecoder.inflateBuffer = null;
			ResourceDecoder.decryptBuffer = new MemoryStream(0);
			ResourceDecoder.inflateBuffer = new MemoryStream(0);
			ResourceDecoder.SyncRoot = new object();
		}
		public ResourceDecoder()
		{
		}
		/// <summary>
		/// Reads the 16 hex digits that follow "PublicKeyToken=", which is 15 characters long,
		/// parses them as a long and reverses the bytes. On a little-endian machine this puts the
		/// bytes in the same order as the text. It returns null when the token is absent, when its
		/// value starts with n (as in "null") and when parsing fails.
		/// </summary>
		private static byte[] GetPublicKeyToken(Assembly assembly)
		{
			try
			{
				string fullName = assembly.FullName;
				int index = fullName.IndexOf("PublicKeyToken=");
				if (index < 0)
				{
					index = fullName.IndexOf("publickeytoken=");
				}
				if (index < 0)
				{
					return null;
				}
				index += 15;
				if (fullName[index] == 'n' || fullName[index] == 'N')
				{
					return null;
				}
				string tokenText = fullName.Substring(index, 16);
				long token = long.Parse(tokenText, NumberStyles.HexNumber);
				byte[] tokenBytes = BitConverter.GetBytes(token);
				Array.Reverse(tokenBytes);
				return tokenBytes;
			}
			catch
			{
			}
			return null;
		}
		internal static byte[] Decode(Stream input)
		{
			byte[] result;
			object lockObject;
			Monitor.Enter(lockObject = ResourceDecoder.SyncRoot);
			try
			{
				result = ResourceDecoder.DecodeCore(0, input);
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
			return result;
		}
		/// <summary>
		/// The mode argument is not used. The fallback call skips the lock, so it no longer guards
		/// the shared buffers.
		/// </summary>
		internal static byte[] Decode(sbyte mode, Stream input)
		{
			byte[] result;
			try
			{
				result = ResourceDecoder.Decode(input);
			}
			catch (HostProtectionException)
			{
				result = ResourceDecoder.DecodeCore(0, input);
			}
			return result;
		}
		internal static byte[] DecodeCore(sbyte mode, Stream input)
		{
			Stream stream = input;
			MemoryStream output = null;
			// Worked example: a first byte of 0xF5 inverts to 0xFF0A, which sets both flag 2 and
			// flag 8.
			ushort flags = (ushort)input.ReadByte();
			flags = (ushort)~(int)flags;
			for (int i = 1; i < 3; i++)
			{
				input.ReadByte();
			}
			if ((flags & 2) > 0)
			{
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				byte[] iv = new byte[8];
				input.Read(iv, 0, 8);
				des.IV = iv;
				byte[] key = new byte[8];
				input.Read(key, 0, 8);
				// If the key read from the stream has no nonzero byte, the assembly's public key
				// token is used in its place.
				bool keyIsEmpty = true;
				foreach (byte keyByte in key)
				{
					if (keyByte != 0)
					{
						keyIsEmpty = false;
						break;
					}
				}
				if (keyIsEmpty)
				{
					key = ResourceDecoder.GetPublicKeyToken(Assembly.GetExecutingAssembly());
				}
				des.Key = key;
				ResourceDecoder.decryptBuffer.SetLength(0L);
				ResourceDecoder.decryptBuffer.Position = 0L;
				ICryptoTransform transform = des.CreateDecryptor();
				int inputBlockSize = transform.InputBlockSize;
				int outputBlockSize = transform.OutputBlockSize;
				byte[] outputBlock = new byte[transform.OutputBlockSize];
				byte[] inputBlock = new byte[transform.InputBlockSize];
				int position = (int)input.Position;
				// Whole blocks are fed in only while more than one block remains, so the final
				// call gets between 1 and a full block of bytes. Worked example: with 8-byte
				// blocks, position 19 and length 43, blocks are fed at 19 and 27, and the 8 bytes
				// at 35 go to TransformFinalBlock.
				while ((long)(position + inputBlockSize) < input.Length)
				{
					input.Read(inputBlock, 0, inputBlockSize);
					int written = transform.TransformBlock(inputBlock, 0, inputBlockSize, outputBlock, 0);
					ResourceDecoder.decryptBuffer.Write(outputBlock, 0, written);
					position += inputBlockSize;
				}
				input.Read(inputBlock, 0, (int)(input.Length - (long)position));
				byte[] finalBlock = transform.TransformFinalBlock(inputBlock, 0, (int)(input.Length - (long)position));
				ResourceDecoder.decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
				stream = ResourceDecoder.decryptBuffer;
				stream.Position = 0L;
				output = ResourceDecoder.decryptBuffer;
			}
			// This step reads either the decrypted buffer or the input positioned just past the
			// header. The loop ends on the first read that returns fewer than 1000 bytes. Any
			// failure is swallowed, and the output from the step before is kept.
			if ((flags & 8) > 0)
			{
				try
				{
					ResourceDecoder.inflateBuffer.SetLength(0L);
					ResourceDecoder.inflateBuffer.Position = 0L;
					DeflateStream deflateStream = new DeflateStream(stream, CompressionMode.Decompress);
					int bufferSize = 1000;
					byte[] buffer = new byte[bufferSize];
					int read;
					do
					{
						read = deflateStream.Read(buffer, 0, bufferSize);
						if (read > 0)
						{
							ResourceDecoder.inflateBuffer.Write(buffer, 0, read);
						}
					}
					while (read >= bufferSize);
					output = ResourceDecoder.inflateBuffer;
				}
				catch (Exception)
				{
				}
			}
			if (output != null)
			{
				// ToArray copies the shared buffer, so later calls can reuse it.
				return output.ToArray();
			}
			byte[] remaining = new byte[input.Length - input.Position];
			input.Read(remaining, 0, remaining.Length);
			return remaining;
		}
	}
}
