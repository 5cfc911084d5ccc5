// Stand-in for the Anti-Cheat Toolkit's obscured types (CodeStage.AntiCheat.ObscuredTypes):
// ObscuredInt/Long/Float/Double/Bool keep their value XOR-ed with a random key beside a plain check
// copy (fakeValue). Each read compares the two and reports a mismatch, such as a value changed in
// memory, to ObscuredCheatingDetector. They convert to and from the plain type (so arithmetic,
// comparisons and ++/-- are the plain type's) and format like it, in LitJson too.
using System;
using System.Runtime.CompilerServices;
using CodeStage.AntiCheat.Detectors;
using LitJson;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    static class ObscuredKey
    {
        internal static long New() { return Random.Shared.NextInt64(); }

        internal static T Checked<T>(T value, T fakeValue) where T : IEquatable<T>
        {
            if (!value.Equals(fakeValue)) ObscuredCheatingDetector.Detected();
            return value;
        }

#pragma warning disable CA2255 // registered when the stand-ins load, before the game writes any JSON
        [ModuleInitializer]
        internal static void ExportPlain()
        {
            JsonMapper.RegisterExporter<ObscuredInt>((v, w) => w.Write((int)v));
            JsonMapper.RegisterExporter<ObscuredLong>((v, w) => w.Write((long)v));
            JsonMapper.RegisterExporter<ObscuredFloat>((v, w) => w.Write((float)v));
            JsonMapper.RegisterExporter<ObscuredDouble>((v, w) => w.Write((double)v));
            JsonMapper.RegisterExporter<ObscuredBool>((v, w) => w.Write((bool)v));
        }
#pragma warning restore CA2255
    }

    public struct ObscuredInt : IFormattable, IEquatable<ObscuredInt>
    {
        int key, hiddenValue, fakeValue;
        ObscuredInt(int value) { key = (int)ObscuredKey.New(); hiddenValue = value ^ key; fakeValue = value; }
        int Value { get { return ObscuredKey.Checked(hiddenValue ^ key, fakeValue); } }

        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static implicit operator int(ObscuredInt o) { return o.Value; }
        public override string ToString() { return Value.ToString(); }
        public string ToString(string format, IFormatProvider provider) { return Value.ToString(format, provider); }
        public bool Equals(ObscuredInt o) { return Value == o.Value; }
        public override bool Equals(object o) { return o is ObscuredInt other && Equals(other); }
        public override int GetHashCode() { return Value.GetHashCode(); }
    }

    public struct ObscuredLong : IFormattable, IEquatable<ObscuredLong>
    {
        long key, hiddenValue, fakeValue;
        ObscuredLong(long value) { key = ObscuredKey.New(); hiddenValue = value ^ key; fakeValue = value; }
        long Value { get { return ObscuredKey.Checked(hiddenValue ^ key, fakeValue); } }

        public static implicit operator ObscuredLong(long value) { return new ObscuredLong(value); }
        public static implicit operator long(ObscuredLong o) { return o.Value; }
        public override string ToString() { return Value.ToString(); }
        public string ToString(string format, IFormatProvider provider) { return Value.ToString(format, provider); }
        public bool Equals(ObscuredLong o) { return Value == o.Value; }
        public override bool Equals(object o) { return o is ObscuredLong other && Equals(other); }
        public override int GetHashCode() { return Value.GetHashCode(); }
    }

    public struct ObscuredFloat : IFormattable, IEquatable<ObscuredFloat>
    {
        int key, hiddenValue;
        float fakeValue;
        ObscuredFloat(float value)
        {
            key = (int)ObscuredKey.New();
            hiddenValue = BitConverter.SingleToInt32Bits(value) ^ key;
            fakeValue = value;
        }
        /// <summary>
        /// Any difference between the decoded value and fakeValue is reported here, while ACTk's
        /// ObscuredFloat tolerates a difference up to ObscuredCheatingDetector's floatEpsilon.
        /// </summary>
        float Value { get { return ObscuredKey.Checked(BitConverter.Int32BitsToSingle(hiddenValue ^ key), fakeValue); } }

        public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
        public static implicit operator float(ObscuredFloat o) { return o.Value; }
        public override string ToString() { return Value.ToString(); }
        public string ToString(string format, IFormatProvider provider) { return Value.ToString(format, provider); }
        public bool Equals(ObscuredFloat o) { return Value.Equals(o.Value); }
        public override bool Equals(object o) { return o is ObscuredFloat other && Equals(other); }
        public override int GetHashCode() { return Value.GetHashCode(); }
    }

    public struct ObscuredDouble : IFormattable, IEquatable<ObscuredDouble>
    {
        long key, hiddenValue;
        double fakeValue;
        ObscuredDouble(double value)
        {
            key = ObscuredKey.New();
            hiddenValue = BitConverter.DoubleToInt64Bits(value) ^ key;
            fakeValue = value;
        }
        double Value { get { return ObscuredKey.Checked(BitConverter.Int64BitsToDouble(hiddenValue ^ key), fakeValue); } }

        public static implicit operator ObscuredDouble(double value) { return new ObscuredDouble(value); }
        public static implicit operator double(ObscuredDouble o) { return o.Value; }
        public override string ToString() { return Value.ToString(); }
        public string ToString(string format, IFormatProvider provider) { return Value.ToString(format, provider); }
        public bool Equals(ObscuredDouble o) { return Value.Equals(o.Value); }
        public override bool Equals(object o) { return o is ObscuredDouble other && Equals(other); }
        public override int GetHashCode() { return Value.GetHashCode(); }
    }

    public struct ObscuredBool : IEquatable<ObscuredBool>
    {
        int key, hiddenValue;
        bool fakeValue;
        ObscuredBool(bool value) { key = (int)ObscuredKey.New(); hiddenValue = (value ? 1 : 0) ^ key; fakeValue = value; }
        bool Value { get { return ObscuredKey.Checked((hiddenValue ^ key) != 0, fakeValue); } }

        public static implicit operator ObscuredBool(bool value) { return new ObscuredBool(value); }
        public static implicit operator bool(ObscuredBool o) { return o.Value; }
        public override string ToString() { return Value.ToString(); }
        public bool Equals(ObscuredBool o) { return Value == o.Value; }
        public override bool Equals(object o) { return o is ObscuredBool other && Equals(other); }
        public override int GetHashCode() { return Value.GetHashCode(); }
    }
}
