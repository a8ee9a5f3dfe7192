/*
 * Adds an in-place Fisher–Yates shuffle to any IList, with swap indices drawn from a cryptographic
 * random source.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;

public static class Extensions
{
    public static void Shuffle<T>(this IList<T> list)
    {
		RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider();
		int n = list.Count;
		while (n > 1)
		{
		    byte[] box = new byte[4];
		    do provider.GetBytes(box);
		    while (!(BitConverter.ToUInt32(box, 0) < n * (UInt32.MaxValue / n)));
		    int k = (int)(BitConverter.ToUInt32(box, 0) % n);
		    n--;
		    T value = list[k];
		    list[k] = list[n];
		    list[n] = value;
		}
		provider.Dispose();
    }
}
