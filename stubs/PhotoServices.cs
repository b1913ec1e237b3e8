// Stand-in for the photo services that the FlickrNet, RiyaNet and Mono.Google stand-ins talk to, none of which
// can be reached here: a service is a folder under the one that the environment variable PHOTO_SERVICES names,
// and a picture's tags are the words of its file name (sunset-beach.jpg is tagged sunset and beach).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

internal static class PhotoServices
{
    // The folder of a service, or of a part of it.
    public static string Folder(params string[] parts)
    {
        return Path.Combine(Environment.GetEnvironmentVariable("PHOTO_SERVICES"), Path.Combine(parts));
    }

    // The file URLs of the pictures in the folder, in file-name order.
    public static List<string> Pictures(string folder)
    {
        string[] files = Directory.GetFiles(folder);
        Array.Sort(files, StringComparer.Ordinal);
        return files.Select(file => new Uri(file).AbsoluteUri).ToList();
    }

    // The page asked for (page 0 as page 1) of the pictures tagged with every one of the comma-separated tags.
    public static List<string> Search(string folder, string tags, int perPage, int page, out int total)
    {
        string[] wanted = (tags ?? "").ToLowerInvariant().Split(',').Select(tag => tag.Trim()).Where(tag => tag.Length > 0).ToArray();
        List<string> found = Pictures(folder).Where(url => !wanted.Except(Regex.Split(Path.GetFileNameWithoutExtension(new Uri(url).LocalPath).ToLowerInvariant(), @"[\W_]+")).Any()).ToList();
        total = found.Count;
        return found.Skip((Math.Max(page, 1) - 1) * perPage).Take(perPage).ToList();
    }

    public static Stream Open(string url)
    {
        return File.OpenRead(new Uri(url).LocalPath);
    }
}
