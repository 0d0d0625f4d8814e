// Stand-in for SQL Server (not the real server): listens on 127.0.0.1 at the port that the setting
// TDS_PORT gives, speaks the part of TDS 7.4 that Mono's SqlClient uses, and hands each SQL batch,
// sp_executesql call and transaction request on to PostgreSQL (PGHOST, PGPORT) with the login's user,
// password and database.
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

int port = int.Parse(Environment.GetEnvironmentVariable("TDS_PORT") ?? "14330");
var dinleyici = new TcpListener(IPAddress.Loopback, port);
dinleyici.Start();
Console.WriteLine($"TDS stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var istemci = await dinleyici.AcceptTcpClientAsync();
    _ = Task.Run(() => new Oturum(istemci).Calis());
}

class Oturum
{
    const byte Sonuc = 4;
    static readonly byte[] Harmanlama = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Baslangic = new DateTime(1900, 1, 1);
    readonly TcpClient istemci;
    readonly NetworkStream akis;
    int paketBoyu = 4096;
    NpgsqlConnection pg;

    public Oturum(TcpClient istemci)
    {
        this.istemci = istemci;
        akis = istemci.GetStream();
    }

    public void Calis()
    {
        try
        {
            while (Oku(out byte tip, out byte[] veri))
            {
                if (tip == 0x12)
                    Gonder(Prelogin());
                else if (tip == 0x10 && !Login(veri))
                    break;
                else if (tip == 0x01)
                    Gonder(Calistir(Encoding.Unicode.GetString(veri, Oku32(veri, 0), veri.Length - Oku32(veri, 0)), null));
                else if (tip == 0x03)
                    Rpc(veri);
                else if (tip == 0x0E)
                    Gonder(Islem(Oku16(veri, Oku32(veri, 0))));
                else if (tip == 0x06)
                    Gonder(Done(0xFD, 0x0020, 0));
            }
        }
        catch (IOException)
        {
        }
        finally
        {
            pg?.Dispose();
            istemci.Dispose();
        }
    }

    static int Oku32(byte[] b, int i) => BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(i));
    static int Oku16(byte[] b, int i) => BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(i));

    /// <summary>Reads one message: its packets up to the one marked end of message.</summary>
    bool Oku(out byte tip, out byte[] veri)
    {
        var mesaj = new MemoryStream();
        var baslik = new byte[8];
        tip = 0;
        while (true)
        {
            if (!TamOku(baslik))
            {
                veri = null;
                return false;
            }
            tip = baslik[0];
            var govde = new byte[BinaryPrimitives.ReadUInt16BigEndian(baslik.AsSpan(2)) - 8];
            if (!TamOku(govde))
                throw new IOException("eksik paket");
            mesaj.Write(govde);
            if ((baslik[1] & 0x01) != 0)
            {
                veri = mesaj.ToArray();
                return true;
            }
        }
    }

    bool TamOku(byte[] tampon)
    {
        int okunan = 0;
        while (okunan < tampon.Length)
        {
            int n = akis.Read(tampon, okunan, tampon.Length - okunan);
            if (n == 0)
                return false;
            okunan += n;
        }
        return true;
    }

    void Gonder(byte[] veri)
    {
        int yer = paketBoyu - 8, no = 1;
        for (int i = 0; i == 0 || i < veri.Length; i += yer)
        {
            int n = Math.Min(yer, veri.Length - i);
            var paket = new byte[n + 8];
            paket[0] = Sonuc;
            paket[1] = (byte)(i + n >= veri.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(paket.AsSpan(2), (ushort)paket.Length);
            paket[6] = (byte)no++;
            Array.Copy(veri, i, paket, 8, n);
            akis.Write(paket);
        }
    }

    static byte[] Prelogin()
    {
        // VERSION, ENCRYPTION = 2 (not supported), MARS = 0, then the terminator.
        return new byte[] { 0, 0, 16, 0, 6, 1, 0, 22, 0, 1, 4, 0, 23, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2, 0 };
    }

    bool Login(byte[] veri)
    {
        string Alan(int i) => Encoding.Unicode.GetString(veri, Oku16(veri, i), Oku16(veri, i + 2) * 2);
        var sifre = new byte[Oku16(veri, 46) * 2];
        for (int i = 0; i < sifre.Length; i++)
        {
            int b = veri[Oku16(veri, 44) + i] ^ 0xA5;
            sifre[i] = (byte)((b >> 4) | ((b & 0x0F) << 4));
        }
        string kullanici = Alan(40), veritabani = Alan(68);
        var cevap = new BinaryWriter(new MemoryStream());
        try
        {
            // An empty database name in the login falls back to the user name, as PostgreSQL does,
            // not to the login's default database as in SQL Server.
            var ayar = new NpgsqlConnectionStringBuilder
            {
                Host = Environment.GetEnvironmentVariable("PGHOST") ?? "127.0.0.1",
                Port = int.Parse(Environment.GetEnvironmentVariable("PGPORT") ?? "5432"),
                Username = kullanici,
                Password = Encoding.Unicode.GetString(sifre),
                Database = veritabani == "" ? kullanici : veritabani,
                Pooling = false
            };
            pg = new NpgsqlConnection(ayar.ConnectionString);
            pg.Open();
        }
        catch (Exception ex)
        {
            // The failure message carries PostgreSQL's reason after the usual text; SQL Server
            // leaves the reason out of the message it sends to the client.
            Hata(cevap, 18456, 14, $"Login failed for user '{kullanici}'. {ex.Message}");
            cevap.Write(Done(0xFD, 0x0002, 0));
            Gonder(((MemoryStream)cevap.BaseStream).ToArray());
            return false;
        }
        paketBoyu = Math.Clamp(Oku32(veri, 8), 512, 32767);
        Uzunluklu(cevap, 0xE3, w => { w.Write((byte)1); BVarchar(w, pg.Database); BVarchar(w, pg.Database); });
        Uzunluklu(cevap, 0xE3, w => { w.Write((byte)7); w.Write((byte)5); w.Write(Harmanlama); w.Write((byte)0); });
        // The login acknowledgement names the server PostgreSQL, where SQL Server gives its own
        // program name and version.
        Uzunluklu(cevap, 0xAD, w => { w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); BVarchar(w, "PostgreSQL"); w.Write(new byte[] { 15, 0, 0, 0 }); });
        Uzunluklu(cevap, 0xE3, w => { w.Write((byte)4); BVarchar(w, paketBoyu.ToString()); BVarchar(w, paketBoyu.ToString()); });
        cevap.Write(Done(0xFD, 0, 0));
        Gonder(((MemoryStream)cevap.BaseStream).ToArray());
        return true;
    }

    /// <summary>An RPC call of sp_executesql: @stmt, the parameter declaration, then the values.</summary>
    void Rpc(byte[] veri)
    {
        int p = Oku32(veri, 0);
        // Only a call by procedure id with id 10 (sp_executesql) is run. Calls by procedure name
        // or by any other id get error 2812 here, while SQL Server would run them.
        if (Oku16(veri, p) != 0xFFFF || Oku16(veri, p + 2) != 10)
        {
            var cevap = new BinaryWriter(new MemoryStream());
            Hata(cevap, 2812, 16, "Only sp_executesql is supported.");
            cevap.Write(Done(0xFE, 0x0002, 0));
            Gonder(((MemoryStream)cevap.BaseStream).ToArray());
            return;
        }
        p += 6;
        var degerler = new List<(string, object)>();
        while (p < veri.Length)
        {
            string ad = Encoding.Unicode.GetString(veri, p + 1, veri[p] * 2);
            p += 1 + veri[p] * 2 + 1;
            degerler.Add((ad, Deger(veri, ref p)));
        }
        var parametreler = degerler.Skip(2).Select(d => d.Item2 is string || d.Item2 == null
            ? new NpgsqlParameter(d.Item1, NpgsqlDbType.Unknown) { Value = d.Item2 ?? DBNull.Value }
            : new NpgsqlParameter(d.Item1, d.Item2)).ToList();
        Gonder(Calistir((string)degerler[0].Item2, parametreler));
    }

    /// <summary>
    /// A transaction manager request, begin (5), commit (7) or rollback (8), run on PostgreSQL and
    /// told back as ENVCHANGE 8, 9 or 10 with the session's one transaction descriptor.
    /// </summary>
    byte[] Islem(int istek)
    {
        // Any request other than 5 or 7 runs ROLLBACK, and every transaction is reported with
        // descriptor 1. SQL Server gives each transaction a new descriptor and handles the other
        // request types, such as savepoints, by their own rules.
        using (var komut = new NpgsqlCommand(istek == 5 ? "BEGIN" : istek == 7 ? "COMMIT" : "ROLLBACK", pg))
            komut.ExecuteNonQuery();
        var w = new BinaryWriter(new MemoryStream());
        Uzunluklu(w, 0xE3, y =>
        {
            y.Write((byte)(istek == 5 ? 8 : istek == 7 ? 9 : 10));
            if (istek != 5)
                y.Write((byte)0);
            y.Write((byte)8);
            y.Write(1L);
            if (istek == 5)
                y.Write((byte)0);
        });
        w.Write(Done(0xFD, 0, 0));
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    /// <summary>Reads a parameter's TYPE_INFO and value.</summary>
    static object Deger(byte[] b, ref int p)
    {
        byte tip = b[p++];
        if (tip == 0xE7 || tip == 0xEF || tip == 0xA7 || tip == 0xAF || tip == 0xA5 || tip == 0xAD)
        {
            bool ikili = tip == 0xA5 || tip == 0xAD;
            int enFazla = Oku16(b, p);
            p += ikili ? 2 : 7;
            var ham = new MemoryStream();
            if (enFazla == 0xFFFF)
            {
                if (BinaryPrimitives.ReadUInt64LittleEndian(b.AsSpan(p)) == ulong.MaxValue)
                {
                    p += 8;
                    return null;
                }
                for (p += 8; Oku32(b, p) != 0; p += 4 + Oku32(b, p))
                    ham.Write(b, p + 4, Oku32(b, p));
                p += 4;
            }
            else
            {
                int n = Oku16(b, p);
                p += 2;
                if (n == 0xFFFF)
                    return null;
                ham.Write(b, p, n);
                p += n;
            }
            var bayt = ham.ToArray();
            return ikili ? bayt : tip == 0xE7 || tip == 0xEF ? Encoding.Unicode.GetString(bayt) : Encoding.Latin1.GetString(bayt);
        }
        int olcek = 0;
        if (tip == 0x6A || tip == 0x6C)
        {
            olcek = b[p + 2];
            p += 3;
        }
        else
            p++;
        int len = b[p++];
        p += len;
        if (len == 0)
            return null;
        var v = b.AsSpan(p - len, len);
        switch (tip)
        {
            case 0x26:
                return len == 1 ? v[0] : len == 2 ? BinaryPrimitives.ReadInt16LittleEndian(v) : len == 4 ? BinaryPrimitives.ReadInt32LittleEndian(v) : (object)BinaryPrimitives.ReadInt64LittleEndian(v);
            case 0x68:
                return v[0] != 0;
            case 0x6D:
                return len == 4 ? BitConverter.ToSingle(v) : (object)BitConverter.ToDouble(v);
            case 0x6F:
                return len == 4
                    ? Baslangic.AddDays(BinaryPrimitives.ReadUInt16LittleEndian(v)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(v.Slice(2)))
                    : Baslangic.AddDays(BinaryPrimitives.ReadInt32LittleEndian(v)).AddMilliseconds(Math.Round(BinaryPrimitives.ReadUInt32LittleEndian(v.Slice(4)) * 10 / 3.0));
            case 0x6A:
            case 0x6C:
                var m = new byte[16];
                v.Slice(1).CopyTo(m);
                return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), v[0] == 0, (byte)olcek);
        }
        throw new NotSupportedException($"TDS type 0x{tip:X2}");
    }

    /// <summary>Runs the SQL on PostgreSQL and gives each statement's result back in order.</summary>
    byte[] Calistir(string sql, List<NpgsqlParameter> parametreler)
    {
        bool rpc = parametreler != null;
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        var w = new BinaryWriter(new MemoryStream());
        int durum = 0, degisen = -1;
        try
        {
            using var komut = new NpgsqlCommand(sql, pg);
            komut.Parameters.AddRange(parametreler?.ToArray() ?? Array.Empty<NpgsqlParameter>());
            using var okuyucu = komut.ExecuteReader();
            do
            {
                if (okuyucu.FieldCount == 0)
                    continue;
                var satirlar = new List<object[]>();
                while (okuyucu.Read())
                {
                    var satir = new object[okuyucu.FieldCount];
                    okuyucu.GetValues(satir);
                    satirlar.Add(satir);
                }
                SonucYaz(w, okuyucu, satirlar);
                w.Write(Done(done, 0x0011, satirlar.Count));
            } while (okuyucu.NextResult());
            degisen = okuyucu.RecordsAffected;
        }
        catch (NpgsqlException ex)
        {
            // Every PostgreSQL error goes back as number 50000 with class 16, not as the SQL
            // Server error number a client might test for.
            Hata(w, 50000, 16, ex is PostgresException pe ? pe.MessageText : ex.Message);
            durum = 0x0002;
        }
        // The last DONE token has no DONE_MORE bit; a row count goes with DONE_COUNT.
        if (!rpc)
            w.Write(Done(0xFD, durum | (degisen >= 0 ? 0x0010 : 0), Math.Max(degisen, 0)));
        else
        {
            if (degisen >= 0)
                w.Write(Done(0xFF, 0x0011, degisen));
            w.Write((byte)0x79);
            // The return status is always 0, because no stored procedure really runs.
            w.Write(0);
            w.Write(Done(0xFE, durum, 0));
        }
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    /// <summary>COLMETADATA and ROW tokens, each column typed by its .NET type.</summary>
    static void SonucYaz(BinaryWriter w, NpgsqlDataReader okuyucu, List<object[]> satirlar)
    {
        int n = okuyucu.FieldCount;
        var turler = new Type[n];
        var olcekler = new int[n];
        var uzunMetin = new bool[n];
        w.Write((byte)0x81);
        w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            turler[i] = okuyucu.GetFieldType(i);
            foreach (var satir in satirlar)
            {
                if (satir[i] is decimal d)
                    olcekler[i] = Math.Max(olcekler[i], d.Scale);
                else if (satir[i] is not DBNull && Metin(satir[i])?.Length > 4000)
                    uzunMetin[i] = true;
            }
            w.Write(0);
            w.Write((ushort)0x0001);
            // Column types come from the .NET type of the values, not from declared SQL Server
            // types: a decimal always has precision 38, a float always goes as an 8-byte float,
            // and any other type goes as nvarchar text, either 4000 characters or max depending on
            // length.
            var t = turler[i];
            if (t == typeof(short) || t == typeof(int) || t == typeof(long))
                w.Write(new byte[] { 0x26, (byte)(t == typeof(short) ? 2 : t == typeof(int) ? 4 : 8) });
            else if (t == typeof(decimal))
                w.Write(new byte[] { 0x6C, 17, 38, (byte)olcekler[i] });
            else if (t == typeof(bool))
                w.Write(new byte[] { 0x68, 1 });
            else if (t == typeof(double) || t == typeof(float))
                w.Write(new byte[] { 0x6D, 8 });
            else if (t == typeof(DateTime))
                w.Write(new byte[] { 0x6F, 8 });
            else
            {
                w.Write((byte)0xE7);
                w.Write((ushort)(uzunMetin[i] ? 0xFFFF : 8000));
                // Every text column, and the collation change sent at login, use the one fixed
                // collation in Harmanlama, whatever the PostgreSQL database's own collation is.
                w.Write(Harmanlama);
            }
            BVarchar(w, okuyucu.GetName(i));
        }
        foreach (var satir in satirlar)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++)
            {
                object v = satir[i];
                var t = turler[i];
                bool bos = v is DBNull;
                if (t == typeof(short) || t == typeof(int) || t == typeof(long))
                {
                    w.Write((byte)(bos ? 0 : t == typeof(short) ? 2 : t == typeof(int) ? 4 : 8));
                    if (!bos)
                        w.Write(BitConverter.GetBytes(Convert.ToInt64(v)), 0, t == typeof(short) ? 2 : t == typeof(int) ? 4 : 8);
                }
                else if (t == typeof(decimal))
                {
                    w.Write((byte)(bos ? 0 : 17));
                    if (bos)
                        continue;
                    var d = (decimal)v;
                    var bitler = decimal.GetBits(d);
                    var mantis = new BigInteger((uint)bitler[0]) | new BigInteger((uint)bitler[1]) << 32 | new BigInteger((uint)bitler[2]) << 64;
                    var m = new byte[16];
                    (mantis * BigInteger.Pow(10, olcekler[i] - d.Scale)).ToByteArray(true, false).CopyTo(m, 0);
                    w.Write((byte)(d < 0 ? 0 : 1));
                    w.Write(m);
                }
                else if (t == typeof(bool))
                {
                    w.Write((byte)(bos ? 0 : 1));
                    if (!bos)
                        w.Write((bool)v);
                }
                else if (t == typeof(double) || t == typeof(float))
                {
                    w.Write((byte)(bos ? 0 : 8));
                    if (!bos)
                        w.Write(Convert.ToDouble(v));
                }
                else if (t == typeof(DateTime))
                {
                    w.Write((byte)(bos ? 0 : 8));
                    if (bos)
                        continue;
                    var z = (DateTime)v;
                    w.Write((z.Date - Baslangic).Days);
                    w.Write((uint)Math.Round(z.TimeOfDay.TotalMilliseconds * 0.3));
                }
                else
                {
                    var bayt = bos ? null : Encoding.Unicode.GetBytes(Metin(v));
                    if (!uzunMetin[i])
                    {
                        w.Write((ushort)(bos ? 0xFFFF : bayt.Length));
                        if (!bos)
                            w.Write(bayt);
                    }
                    else if (bos)
                        w.Write(ulong.MaxValue);
                    else
                    {
                        w.Write((ulong)bayt.Length);
                        if (bayt.Length > 0)
                        {
                            w.Write(bayt.Length);
                            w.Write(bayt);
                        }
                        w.Write(0);
                    }
                }
            }
        }
    }

    static string Metin(object v) => Convert.ToString(v, CultureInfo.InvariantCulture);

    static byte[] Done(byte token, int durum, long satir)
    {
        var b = new byte[13];
        b[0] = token;
        BinaryPrimitives.WriteUInt16LittleEndian(b.AsSpan(1), (ushort)durum);
        BinaryPrimitives.WriteInt64LittleEndian(b.AsSpan(5), satir);
        return b;
    }

    static void Hata(BinaryWriter cevap, int numara, byte sinif, string mesaj)
    {
        Uzunluklu(cevap, 0xAA, w =>
        {
            w.Write(numara);
            w.Write((byte)1);
            w.Write(sinif);
            w.Write((ushort)mesaj.Length);
            w.Write(Encoding.Unicode.GetBytes(mesaj));
            BVarchar(w, "PostgreSQL");
            BVarchar(w, "");
            w.Write(1);
        });
    }

    static void BVarchar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    /// <summary>A token whose body follows a USHORT length.</summary>
    static void Uzunluklu(BinaryWriter cevap, byte token, Action<BinaryWriter> yaz)
    {
        var govde = new BinaryWriter(new MemoryStream());
        yaz(govde);
        cevap.Write(token);
        cevap.Write((ushort)govde.BaseStream.Length);
        cevap.Write(((MemoryStream)govde.BaseStream).ToArray());
    }
}
