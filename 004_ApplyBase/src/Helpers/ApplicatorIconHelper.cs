/*
 * Maps between vehicle type and colour enums and icon file names or URLs. GetFileName joins a type
 * stem to a colour suffix. GetVehicleColor and GetVehicleType read those values back from a URL,
 * by its suffix and by its path prefix under BaseS3Url. Null, blank or unmatched input falls back
 * to Sprayer and Blue; only GetFileName throws, and only on an undefined enum value.
 */
using System;
using Apply.Core.Enumerations;

namespace Apply.Base.Helpers;

public static class ApplicatorIconHelper
{
	/// <summary>
	/// Shared root for the folder prefixes checked in GetVehicleType.
	/// </summary>
	private const string BaseS3Url = "https://s3.amazonaws.com/applicator-assets.example";

	/// <summary>
	/// A null type or colour falls back to sprayer and blue. Any other enum value throws. For
	/// example, Semi with Red gives "truckred".
	/// </summary>
	public static string GetFileName(VehicleType? type, VehicleColor? color)
	{
		// Semi takes the stem "truck", while GetVehicleType expects "semi-icons/semi-" in URLs, so
		// file names and URL paths use different words for this type.
		var noColorName = type switch
		{
			VehicleType.Sprayer => "sprayer",
			VehicleType.Semi => "truck",
			VehicleType.Spreader => "spreader",
			null => "sprayer",
			_ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
		};

		var fileName = color switch
		{
			VehicleColor.Blue => $"{noColorName}blue",
			VehicleColor.Green => $"{noColorName}green",
			VehicleColor.Orange => $"{noColorName}orange",
			VehicleColor.Red => $"{noColorName}red",
			VehicleColor.Yellow => $"{noColorName}yellow",
			null => $"{noColorName}blue",
			_ => throw new ArgumentOutOfRangeException(nameof(color), color, null),
		};

		return fileName;
	}

	public static VehicleColor GetVehicleColor(string url)
	{
		if (string.IsNullOrWhiteSpace(url))
		{
			return VehicleColor.Blue;
		}

		// Matching is case-insensitive on the end of the string, so "-RED.SVG" gives Red; anything
		// after the extension, such as a query string, matches nothing and falls back to Blue.
		return url.EndsWith("-blue.svg", StringComparison.InvariantCultureIgnoreCase) ? VehicleColor.Blue
			: url.EndsWith("-green.svg", StringComparison.InvariantCultureIgnoreCase) ? VehicleColor.Green
			: url.EndsWith("-orange.svg", StringComparison.InvariantCultureIgnoreCase) ? VehicleColor.Orange
			: url.EndsWith("-red.svg", StringComparison.InvariantCultureIgnoreCase) ? VehicleColor.Red
			: url.EndsWith("-yellow.svg", StringComparison.InvariantCultureIgnoreCase) ? VehicleColor.Yellow
			: VehicleColor.Blue;
	}

	public static VehicleType GetVehicleType(string url)
	{
		if (string.IsNullOrWhiteSpace(url))
		{
			return VehicleType.Sprayer;
		}

		// Each prefix pairs a folder with a file-name start, such as the spreader folder followed
		// by "spreader-"; a URL on another host or path falls back to Sprayer.
		return url.StartsWith($"{BaseS3Url}/sprayer-icons/sprayer-", StringComparison.InvariantCultureIgnoreCase) ? VehicleType.Sprayer
			: url.StartsWith($"{BaseS3Url}/semi-icons/semi-", StringComparison.InvariantCultureIgnoreCase) ? VehicleType.Semi
			: url.StartsWith($"{BaseS3Url}/spreader-icons/spreader-", StringComparison.InvariantCultureIgnoreCase) ? VehicleType.Spreader
			: VehicleType.Sprayer;
	}
}
