// Stand-in for the Anti-Cheat Toolkit's ObscuredPrefs (CodeStage.AntiCheat.ObscuredTypes): the keys
// and values the game saves, each XOR-ed with a fixed secret and Base64-encoded, kept in
// UnityEngine.PlayerPrefs (so PlayerPrefs.DeleteAll erases them too).
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        static readonly byte[] secret = Encoding.UTF8.GetBytes("ObscuredPrefs");

        static byte[] Xor(byte[] data)
        {
            for (int i = 0; i < data.Length; i++) data[i] ^= secret[i % secret.Length];
            return data;
        }
        static string Encode(string s) { return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(s))); }
        static string Decode(string s) { return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(s))); }

        public static bool HasKey(string key) { return PlayerPrefs.HasKey(Encode(key)); }
        public static void SetString(string key, string value) { PlayerPrefs.SetString(Encode(key), Encode(value)); }
        public static string GetString(string key)
        {
            return HasKey(key) ? Decode(PlayerPrefs.GetString(Encode(key))) : "";
        }
        public static void SetInt(string key, int value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static int GetInt(string key)
        {
            return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0;
        }
        public static void SetFloat(string key, float value) { SetString(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static float GetFloat(string key)
        {
            return float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0;
        }
    }
}
