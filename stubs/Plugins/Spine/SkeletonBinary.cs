// Stand-in for the Spine runtime's binary skeleton reader (Spine.SkeletonBinary): the Spine runtime is not in the repository; this reads a .skel export of Spine 3.5/3.6 through to its animations and keeps their names and lengths, as the JSON reader of this stand-in does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Spine
{
    public partial class SkeletonBinary
    {
        const int SLOT_ATTACHMENT = 0, SLOT_COLOR = 1, SLOT_TWO_COLOR = 2;
        const int BONE_ROTATE = 0, BONE_TRANSLATE = 1, BONE_SCALE = 2, BONE_SHEAR = 3;
        const int PATH_POSITION = 0, PATH_SPACING = 1, PATH_MIX = 2;
        const int CURVE_STEPPED = 1, CURVE_BEZIER = 2;
        const int ATTACHMENT_REGION = 0, ATTACHMENT_BOUNDINGBOX = 1, ATTACHMENT_MESH = 2, ATTACHMENT_LINKEDMESH = 3, ATTACHMENT_PATH = 4, ATTACHMENT_POINT = 5, ATTACHMENT_CLIPPING = 6;

        Stream input;
        bool v35;

        // Region attachments are found in these atlases; this stand-in reads no attachments.
        public SkeletonBinary(params Atlas[] atlasArray) { }

        public SkeletonData ReadSkeletonData(Stream input)
        {
            if (input == null) throw new ArgumentNullException("input", "input cannot be null.");
            this.input = input;
            SkeletonData data = new SkeletonData();
            // The hash, version, width and height are read only to step past them. The Spine
            // runtime stores each of them on SkeletonData.
            ReadString(); // hash
            string version = ReadString() ?? string.Empty;
            if (!version.StartsWith("3.5") && !version.StartsWith("3.6"))
                throw new NotSupportedException("Skeleton binary version not read here: " + version);
            v35 = version.StartsWith("3.5");
            ReadFloat(); ReadFloat(); // width, height
            bool nonessential = ReadBoolean();
            if (nonessential) { ReadFloat(); ReadString(); } // fps, images

            // Bones.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                // Bones, slots, constraints, skins and events are read only to move the stream on
                // to the animations, so SkeletonData stays empty of them here. The Spine runtime
                // builds data from each of them.
                ReadString();
                if (i > 0) ReadVarint(true);
                SkipFloats(8);
                ReadVarint(true);
                if (nonessential) ReadInt();
            }
            // Slots.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadString(); ReadVarint(true); ReadInt();
                if (!v35) ReadInt(); // dark color
                ReadString(); ReadVarint(true);
            }
            // IK constraints.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadString(); ReadVarint(true); SkipVarints(ReadVarint(true)); ReadVarint(true);
                ReadFloat(); ReadByte();
            }
            // Transform constraints.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadString(); ReadVarint(true); SkipVarints(ReadVarint(true)); ReadVarint(true);
                if (!v35) { ReadBoolean(); ReadBoolean(); } // local, relative
                SkipFloats(10);
            }
            // Path constraints.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadString(); ReadVarint(true); SkipVarints(ReadVarint(true)); ReadVarint(true);
                ReadVarint(true); ReadVarint(true); ReadVarint(true);
                SkipFloats(5);
            }
            // Default skin, then the named skins.
            ReadSkin(nonessential);
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadString();
                ReadSkin(nonessential);
            }
            // Events.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadString(); ReadVarint(false); ReadFloat(); ReadString();
            }
            // Animations.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                string name = ReadString();
                // Each animation keeps only its name and length. The Spine runtime also keeps the
                // timelines it reads.
                data.animations.Add(new Animation(name, ReadAnimationDuration()));
            }
            return data;
        }

        void ReadSkin(bool nonessential)
        {
            int slotCount = ReadVarint(true);
            for (int i = 0; i < slotCount; i++)
            {
                ReadVarint(true);
                for (int ii = 0, nn = ReadVarint(true); ii < nn; ii++)
                {
                    ReadString();
                    ReadAttachment(nonessential);
                }
            }
        }

        void ReadAttachment(bool nonessential)
        {
            ReadString(); // name
            int type = ReadByte();
            switch (type)
            {
                case ATTACHMENT_REGION:
                    ReadString(); SkipFloats(7); ReadInt();
                    break;
                case ATTACHMENT_BOUNDINGBOX:
                    ReadVertices(ReadVarint(true));
                    if (nonessential) ReadInt();
                    break;
                case ATTACHMENT_MESH:
                {
                    ReadString(); ReadInt();
                    int vertexCount = ReadVarint(true);
                    SkipFloats(vertexCount << 1); // uvs
                    SkipShortArray(); // triangles
                    ReadVertices(vertexCount);
                    ReadVarint(true); // hull
                    if (nonessential) { SkipShortArray(); ReadFloat(); ReadFloat(); }
                    break;
                }
                case ATTACHMENT_LINKEDMESH:
                    ReadString(); ReadInt(); ReadString(); ReadString(); ReadBoolean();
                    if (nonessential) { ReadFloat(); ReadFloat(); }
                    break;
                case ATTACHMENT_PATH:
                {
                    ReadBoolean(); ReadBoolean();
                    int vertexCount = ReadVarint(true);
                    ReadVertices(vertexCount);
                    SkipFloats(vertexCount / 3);
                    if (nonessential) ReadInt();
                    break;
                }
                case ATTACHMENT_POINT:
                    SkipFloats(3);
                    if (nonessential) ReadInt();
                    break;
                case ATTACHMENT_CLIPPING:
                    ReadVarint(true);
                    ReadVertices(ReadVarint(true));
                    if (nonessential) ReadInt();
                    break;
                default:
                    throw new InvalidDataException("Unknown attachment type: " + type);
            }
        }

        void ReadVertices(int vertexCount)
        {
            if (!ReadBoolean())
            {
                SkipFloats(vertexCount << 1);
                return;
            }
            for (int i = 0; i < vertexCount; i++)
            {
                int boneCount = ReadVarint(true);
                for (int ii = 0; ii < boneCount; ii++)
                {
                    ReadVarint(true);
                    SkipFloats(3);
                }
            }
        }

        // Reads one animation's timelines; its length is the last key time of any timeline.
        float ReadAnimationDuration()
        {
            float duration = 0;
            // Slot timelines.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadVarint(true);
                for (int ii = 0, nn = ReadVarint(true); ii < nn; ii++)
                {
                    int timelineType = ReadByte();
                    int frameCount = ReadVarint(true);
                    for (int frame = 0; frame < frameCount; frame++)
                    {
                        duration = Math.Max(duration, ReadFloat());
                        switch (timelineType)
                        {
                            case SLOT_ATTACHMENT: ReadString(); continue;
                            case SLOT_COLOR: ReadInt(); break;
                            case SLOT_TWO_COLOR: ReadInt(); ReadInt(); break;
                            default: throw new InvalidDataException("Unknown slot timeline type: " + timelineType);
                        }
                        if (frame < frameCount - 1) ReadCurve();
                    }
                }
            }
            // Bone timelines.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadVarint(true);
                for (int ii = 0, nn = ReadVarint(true); ii < nn; ii++)
                {
                    int timelineType = ReadByte();
                    int frameCount = ReadVarint(true);
                    int values = timelineType == BONE_ROTATE ? 1 : 2;
                    if (timelineType > BONE_SHEAR) throw new InvalidDataException("Unknown bone timeline type: " + timelineType);
                    duration = Math.Max(duration, ReadFrames(frameCount, values, 0));
                }
            }
            // IK constraint timelines.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadVarint(true);
                duration = Math.Max(duration, ReadFrames(ReadVarint(true), 1, 1));
            }
            // Transform constraint timelines.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadVarint(true);
                duration = Math.Max(duration, ReadFrames(ReadVarint(true), 4, 0));
            }
            // Path constraint timelines.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadVarint(true);
                for (int ii = 0, nn = ReadVarint(true); ii < nn; ii++)
                {
                    int timelineType = ReadByte();
                    int frameCount = ReadVarint(true);
                    if (timelineType > PATH_MIX) throw new InvalidDataException("Unknown path timeline type: " + timelineType);
                    duration = Math.Max(duration, ReadFrames(frameCount, timelineType == PATH_MIX ? 2 : 1, 0));
                }
            }
            // Deform timelines.
            for (int i = 0, n = ReadVarint(true); i < n; i++)
            {
                ReadVarint(true); // skin
                for (int ii = 0, nn = ReadVarint(true); ii < nn; ii++)
                {
                    ReadVarint(true); // slot
                    for (int iii = 0, nnn = ReadVarint(true); iii < nnn; iii++)
                    {
                        ReadString(); // attachment
                        int frameCount = ReadVarint(true);
                        for (int frame = 0; frame < frameCount; frame++)
                        {
                            duration = Math.Max(duration, ReadFloat());
                            int end = ReadVarint(true);
                            if (end != 0)
                            {
                                ReadVarint(true); // start
                                SkipFloats(end);
                            }
                            if (frame < frameCount - 1) ReadCurve();
                        }
                    }
                }
            }
            // Draw order timeline.
            int drawOrderCount = ReadVarint(true);
            for (int i = 0; i < drawOrderCount; i++)
            {
                duration = Math.Max(duration, ReadFloat());
                for (int ii = 0, offsetCount = ReadVarint(true); ii < offsetCount; ii++)
                {
                    ReadVarint(true); ReadVarint(true);
                }
            }
            // Event timeline.
            int eventCount = ReadVarint(true);
            for (int i = 0; i < eventCount; i++)
            {
                duration = Math.Max(duration, ReadFloat());
                ReadVarint(true); ReadVarint(false); ReadFloat();
                if (ReadBoolean()) ReadString();
            }
            return duration;
        }

        // Frames of (time, floats..., bytes...) with a curve between frames; gives the last time.
        float ReadFrames(int frameCount, int floats, int bytes)
        {
            float last = 0;
            for (int frame = 0; frame < frameCount; frame++)
            {
                last = ReadFloat();
                SkipFloats(floats);
                for (int b = 0; b < bytes; b++) ReadByte();
                if (frame < frameCount - 1) ReadCurve();
            }
            return last;
        }

        void ReadCurve()
        {
            int type = ReadByte();
            if (type == CURVE_BEZIER) SkipFloats(4);
        }

        void SkipFloats(int count) { for (int i = 0; i < count; i++) ReadInt(); }
        void SkipVarints(int count) { for (int i = 0; i < count; i++) ReadVarint(true); }
        void SkipShortArray() { int n = ReadVarint(true); for (int i = 0; i < n; i++) { ReadByte(); ReadByte(); } }

        int ReadByte()
        {
            int b = input.ReadByte();
            if (b == -1) throw new EndOfStreamException("Skeleton binary ends too early.");
            return b;
        }

        bool ReadBoolean() { return ReadByte() != 0; }

        int ReadInt()
        {
            return (ReadByte() << 24) + (ReadByte() << 16) + (ReadByte() << 8) + ReadByte();
        }

        float ReadFloat()
        {
            return BitConverter.Int32BitsToSingle(ReadInt());
        }

        int ReadVarint(bool optimizePositive)
        {
            int b = ReadByte();
            int result = b & 0x7F;
            if ((b & 0x80) != 0)
            {
                b = ReadByte(); result |= (b & 0x7F) << 7;
                if ((b & 0x80) != 0)
                {
                    b = ReadByte(); result |= (b & 0x7F) << 14;
                    if ((b & 0x80) != 0)
                    {
                        b = ReadByte(); result |= (b & 0x7F) << 21;
                        if ((b & 0x80) != 0) result |= (ReadByte() & 0x7F) << 28;
                    }
                }
            }
            return optimizePositive ? result : ((result >> 1) ^ -(result & 1));
        }

        string ReadString()
        {
            int byteCount = ReadVarint(true);
            if (byteCount == 0) return null;
            if (byteCount == 1) return string.Empty;
            byteCount--;
            byte[] buffer = new byte[byteCount];
            for (int i = 0; i < byteCount; i++) buffer[i] = (byte)ReadByte();
            return Encoding.UTF8.GetString(buffer);
        }
    }
}
