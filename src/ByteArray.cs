/*
 * Collects single bytes in an in-memory stream through a binary writer and returns a copy of every
 * byte written so far.
 */
using System.IO;

public class ByteArray
{
    private System.IO.MemoryStream stream;
    private System.IO.BinaryWriter writer;
	
	public ByteArray() 
   	{
		this.stream = new MemoryStream();
		this.writer = new BinaryWriter(stream);
	}
    public void writeByte(byte value)
    {
        this.writer.Write(value);
    }
	
	public byte[] GetAllBytes()
	{
		byte[] buffer = new byte[ this.stream.Length ];
		// Rewinding lets Read copy from the first byte.
		this.stream.Position = 0;
		this.stream.Read( buffer, 0, buffer.Length );
		return buffer;
	}    
}
