/*
 * Pairs a ConvertByteBuffer with an Int32 length so both travel together as one value.
 */
using System;

namespace LuaFramework
{
    public struct SocketData
    {
        public ConvertByteBuffer convertByteBuffer;
        public Int32 length;

        public SocketData(ConvertByteBuffer cbb, Int32 len)
        {
            convertByteBuffer = cbb;
            length = len;
        }

    }
   
}
