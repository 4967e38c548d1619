/*
 * Parses comma-separated colour strings into System.Drawing colours, and converts between
 * System.Drawing colours, which use byte channels from 0 to 255, and Xamarin.Forms colours, which
 * use doubles from 0 to 1.
 */
using System;
using Color = System.Drawing.Color;
using Xamarin.Forms;
using System.Collections.Generic;

namespace Apply.Base.Helpers;

public static class ColorHelper
{
	/// <summary>
	/// A missing index or an unparsable part gives 255; for example, with "10, x" both index 1
	/// (unparsable) and index 2 (absent) become 255.
	/// </summary>
	private static int GetValue(int index, IReadOnlyList<string> splits)
		=> index >= (splits?.Count ?? 255)
		? 255 : int.TryParse(splits?[index]?.Trim(), out var result)
			? result
			: 255;

	private static Color? GetColor(string colorJson)
	{
		var splits = colorJson?.Split(',');

		// Four parts are read as alpha, red, green and blue; any other count is read as red, green
		// and blue with opaque alpha, so "0,128,0" gives opaque green. FromArgb throws on values
		// outside 0 to 255.
		if (splits?.Length is 4)
		{
			return Color.FromArgb(
				GetValue(0, splits),
				GetValue(1, splits),
				GetValue(2, splits),
				GetValue(3, splits));
		}

		return Color.FromArgb(
			255,
			GetValue(0, splits),
			GetValue(1, splits),
			GetValue(2, splits));
	}

	public static Color? ToColor(this string colorJson)
		=> string.IsNullOrWhiteSpace(colorJson)
		? null
		: GetColor(colorJson);

	public static Xamarin.Forms.Color Convert(System.Drawing.Color color)
	{
		return Xamarin.Forms.Color.FromRgba(
			color.R,
			color.G,
			color.B,
			color.A);
	}

	public static System.Drawing.Color Convert(Xamarin.Forms.Color color)
	{
		// The cast truncates, so a channel of 0.999 becomes 254 rather than 255.
		return System.Drawing.Color.FromArgb(
			(int)(color.A * 255),
			(int)(color.R * 255),
			(int)(color.G * 255),
			(int)(color.B * 255));
	}
}
