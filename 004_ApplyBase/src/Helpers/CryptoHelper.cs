/*
 * Signs a URL with HMAC-SHA1, keyed by a URL-safe base64 key, and appends the result as a
 * signature query parameter. A blank URL or key, or a key that fails the format check, yields an
 * empty string instead of a signature.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Apply.Base.Helpers;

public static class CryptoHelper
{
    /// <summary>
    /// Accepts only letters, digits, '-', '_' and '=', a length divisible by 4 and a trailing '=',
    /// so an unpadded key is rejected.
    /// </summary>
    private static bool IsValidBase64String(string base64EncodedString) => string.IsNullOrWhiteSpace(base64EncodedString) is false
        && base64EncodedString.Length % 4 is 0
        && base64EncodedString.EndsWith("=")
        && base64EncodedString.ToCharArray().All(c => char.IsNumber(c) || char.IsLetter(c) || c is '-' || c is '_' || c is '=');

    public static string GetSignedUrl(string url, string base64EncodedKey)
    {
        if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(base64EncodedKey))
        {
            return string.Empty;
        }

        if (IsValidBase64String(base64EncodedKey) is false)
        {
            return string.Empty;
        }

        var uri = new Uri(url);

        // Maps '-' and '_' back to '+' and '/', because Convert.FromBase64String only accepts the
        // standard alphabet.
        var keyBytes = Convert.FromBase64String(base64EncodedKey.Replace("-", "+").Replace("_", "/"));

        using var hashingAlgorithm = new HMACSHA1(keyBytes);

        // Only the path and the query are signed, not the scheme or the host.
        var stringForSigning = uri.LocalPath + uri.Query;
        var stringForSigningAsciiBytes = new ASCIIEncoding().GetBytes(stringForSigning);

        var signatureBytes = hashingAlgorithm.ComputeHash(stringForSigningAsciiBytes);
        // The signature is re-encoded in the URL-safe alphabet, and its '=' padding is kept.
        var signatureEncoded = Convert.ToBase64String(signatureBytes)
            .Replace("+", "-")
            .Replace("/", "_");

        // GetLeftPart(UriPartial.Query) drops any fragment, so the signature parameter directly
        // follows the query string.
        return uri.GetLeftPart(UriPartial.Query) + "&signature=" + signatureEncoded;
    }
}
