/*
 * Reassembles messages from a byte stream that can arrive in chunks of any size. Each message is a
 * fixed-size length prefix followed by that many UTF-8 bytes. ConsumeBytes alternates between
 * filling the prefix buffer and filling the message buffer. Partial progress is kept in fields
 * between calls, so one instance must see a connection's bytes in order. Completed messages are
 * returned in arrival order, and a declared length above the maximum throws.
 */
namespace UafServer
{
    using System;
    using System.Text;
    using System.Collections.Generic;

    public class AutomationServerMessageParser
    {
        private enum MessageParserState
        {
            ReadingMessageLength,
            ReadingMessage
        }

        /// <summary>
        /// The offsets count how many bytes of the current prefix or message buffer are filled;
        /// SetState resets them whenever a state is entered.
        /// </summary>
        private MessageParserState ParserState;
        private byte[] MessageLengthData;
        private int MessageLength;
        private uint CurrentMessageLengthOffset;

        private byte[] MessageData;
        private uint CurrentMessageOffset;

        private readonly uint MessageLengthIdentifierByteCount;
        private readonly uint MaximumMessageLengthBytes;

        public AutomationServerMessageParser (uint messageLengthIdentifierByteCount, uint maximumMessageLength)
        {
            MessageLengthIdentifierByteCount = messageLengthIdentifierByteCount;
            MaximumMessageLengthBytes = maximumMessageLength;

            //Setup initial state
            SetState(MessageParserState.ReadingMessageLength);
        }

        private void SetState (MessageParserState newState)
        {
            switch (newState)
            {
                case MessageParserState.ReadingMessageLength:
                    // A fresh array for each prefix, so no bytes of the previous length carry
                    // over.
                    MessageLengthData = new byte[MessageLengthIdentifierByteCount];
                    CurrentMessageLengthOffset = 0;
                    MessageLength = 0;
                    break;
                case MessageParserState.ReadingMessage:
                    // MessageLength is already decoded here, because ConsumeBytes switches to
                    // ReadingMessage only after the prefix is complete.
                    MessageData = new byte[MessageLength];
                    CurrentMessageOffset = 0;
                    break;
                default:
                    break;
            }

            ParserState = newState;
        }

        public List<string> ConsumeBytes (byte[] data, int dataLength)
        {
            var messages = new List<string> ();

            uint currentDataOffset = 0;
            // Example with a 4-byte prefix: an 11-byte chunk holding prefix 5, "hello" and 2 bytes
            // of the next prefix runs the loop three times. It copies 4 bytes (length 5, switch
            // state), then 5 bytes (message added, back to length), then 2 bytes into the prefix.
            // The call ends with CurrentMessageLengthOffset at 2, ready for the next call.
            while (currentDataOffset < dataLength)
            {
                switch (ParserState)
                {
                    case MessageParserState.ReadingMessageLength:
                        uint numLengthBytesCopied = CopyMaximumBytes(data, (uint)dataLength, currentDataOffset, MessageLengthData, MessageLengthIdentifierByteCount, CurrentMessageLengthOffset);

                        CurrentMessageLengthOffset += numLengthBytesCopied;
                        currentDataOffset += numLengthBytesCopied;    

                        if (CurrentMessageLengthOffset == MessageLengthIdentifierByteCount)
                        {
                            // Decoded in the machine's byte order, the same order
                            // BitConverter.GetBytes uses in AutomationServer.SendMessage.
                            MessageLength = BitConverter.ToInt32(MessageLengthData, 0);

                            //Throw exception is message is too long
                            if (MessageLength > MaximumMessageLengthBytes)
                            {
                                throw new Exception();
                            }
                            else
                            {
                                SetState(MessageParserState.ReadingMessage);
                            }
                        }
                        break;
                    case MessageParserState.ReadingMessage:
                        uint numMessageBytesCopied = CopyMaximumBytes(data, (uint)dataLength, currentDataOffset, MessageData, (uint)MessageLength, CurrentMessageOffset);

                        CurrentMessageOffset += numMessageBytesCopied;
                        currentDataOffset += numMessageBytesCopied;    

                        // A zero length completes with no bytes copied, but only when the loop
                        // runs again. If that prefix ends the chunk, the empty message is returned
                        // by the next call.
                        if (CurrentMessageOffset == MessageLength)
                        {
                            string message = Encoding.UTF8.GetString(MessageData);
                            messages.Add (message);
                            SetState (MessageParserState.ReadingMessageLength);
                        }
                        break;
                    default:
                        break;
                }
            }


            return messages;
        }

        //Copies whichever is smaller: 
        //  the number of bytes needed to fill the destination array or 
        //  the number of bytes available in the source array
        private uint CopyMaximumBytes (Array sourceArray, uint sourceLength, uint sourceOffset, Array destinationArray, uint destinationLength, uint destinationOffset)
        {
            // Both values are unsigned. The loop keeps sourceOffset below sourceLength, and the
            // destination offset never passes its length, so neither subtraction wraps.
            uint bytesAvailableInSource = sourceLength - sourceOffset;
            uint bytesNeededInDestination = destinationLength - destinationOffset;

            uint bytesToCopy = Math.Min(bytesAvailableInSource, bytesNeededInDestination);

            Array.Copy(sourceArray, sourceOffset, destinationArray, destinationOffset, bytesToCopy);

            return bytesToCopy;
        }
    }
}
