/*
 * Stores arrays as MemoryPack data inside a gzip stream and reads them back the same way, blocking
 * on the async serializer calls so callers stay synchronous.
 */
using System.Diagnostics;
using System.IO.Compression;
using MemoryPack;

namespace JaldaLor;

public static class PackedDataHelper
{
    /// <summary>
    /// Returns null when the data deserializes to null; a missing file makes File.OpenRead throw.
    /// </summary>
    public static T[]? ReadPackedData<T>(string binFile)
    {
        using var input = File.OpenRead(binFile);
        using var gz = new GZipStream(input, CompressionMode.Decompress);
        return MemoryPackSerializer.DeserializeAsync<T[]>(gz).GetAwaiter().GetResult();
    }

    public static void WritePackedData<T>(string binFile, T[] data)
    {
        using var output = File.Create(binFile);
        WritePackedData(output, data);
        Debug.WriteLine($"write {binFile} with {new FileInfo(binFile).Length:N0} bytes");
    }

    public static void WritePackedData<T>(Stream stream, T[] data)
    {
        // Disposing the gzip stream writes its final block and also closes the given stream, since
        // leaveOpen is not set.
        using var gz = new GZipStream(stream, CompressionLevel.Optimal);
        MemoryPackSerializer.SerializeAsync(gz, data).GetAwaiter().GetResult();
    }
}
