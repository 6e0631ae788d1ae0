using System;
using System.Collections.Generic;
using System.IO;

namespace TorraVex
{
	public static class coIO
	{
		public enum Separator { Slash = 0, Backslash }

		/// <summary>
		/// Combines paths together, introduce separator char if needed
		/// </summary>
		public static string CombinePath(String Part1, String Part2, Separator PathSeparator)
		{
			// Slash is the wanted separator and Backslash is the other one, which gets converted
			// to it.
			char Slash;
			char Backslash;

			if (PathSeparator == Separator.Slash)
			{
				Slash = '/';
				Backslash = '\\';
			}
			else
			{
				Slash = '\\';
				Backslash = '/';
			}

			// make everything same type
			Part1 = Part1.Replace(Backslash, Slash);
			Part2 = Part2.Replace(Backslash, Slash);

			// remove slash if any on both parts
			if (Part1.EndsWith(Slash.ToString())) Part1 = Part1.Substring(0, Part1.Length - 1);
			// Only one separator is trimmed on each side, so "a//" and "b" give "a//b". An empty
			// Part1 gives "/b".
			if (Part2.StartsWith(Slash.ToString())) Part2 = Part2.Substring(1);

			// combine parts together
			return Part1 + Slash + Part2;
		}

		/// <summary>
		/// Gibt fest installierte Laufwerke zurück. 
		/// </summary>
		public static DriveInfo[] GetFixedDrives()
		{
			List<DriveInfo> Ergebnis = new List<DriveInfo>();

			foreach (DriveInfo CurDrive in DriveInfo.GetDrives())
			{
				// Drives that are not ready are skipped, so the result can be empty.
				if (CurDrive.IsReady && CurDrive.DriveType == DriveType.Fixed)
				{
					Ergebnis.Add(CurDrive);
				}
			}

			return Ergebnis.ToArray();
		}
	}
}
