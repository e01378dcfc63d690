// Stand-in for SQL Server (a stub, not the real server). It listens on 127.0.0.1, speaks the part of
// TDS 7.4 that the program's SqlClient uses (PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql) and hands
// each statement, translated from the T-SQL the program uses, to SQLite: one file per database name.
// Usage: SqlServer [--port 1433] [--user sa] [--password haslo] [--data dir] [--db name]...
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Serwer
{
    static string uzytkownik = "sa", haslo = "haslo", katalog = "data";
    static readonly List<string> bazy = new List<string>();
    static readonly object blokada = new object();

    static void Main(string[] args)
    {
        int port = 1433;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--user": uzytkownik = args[i + 1]; break;
                case "--password": haslo = args[i + 1]; break;
                case "--data": katalog = args[i + 1]; break;
                case "--db": bazy.Add(args[i + 1]); break;
            }
        }
        if (bazy.Count == 0) bazy.Add("ksiegowosc");
        Directory.CreateDirectory(katalog);
        // Listens only on the loopback address, so only local clients can connect, unlike SQL
        // Server, which can accept remote connections.
        var nasluch = new TcpListener(IPAddress.Loopback, port);
        nasluch.Start();
        Console.WriteLine("SqlServer stand-in on 127.0.0.1:" + port + ", databases: " + string.Join(", ", bazy));
        while (true)
        {
            var klient = nasluch.AcceptTcpClient();
            new Thread(() => { try { new Sesja(klient).Obsluz(); } catch (Exception) { } finally { klient.Close(); } }) { IsBackground = true }.Start();
        }
    }

    /// <summary>
    /// Only the single user and password given on the command line are accepted, unlike SQL Server,
    /// which checks its own set of logins.
    /// </summary>
    public static bool Uwierzytelnij(string user, string pass) => user == uzytkownik && pass == haslo;

    /// <summary>
    /// An empty database name in the login picks the first --db entry, where SQL Server would use
    /// the login's default database. A name that is not listed gives null, and the login then fails
    /// with error 4060.
    /// </summary>
    public static string ZnajdzBaze(string nazwa) =>
        nazwa == "" ? bazy[0] : bazy.FirstOrDefault(b => string.Equals(b, nazwa, StringComparison.OrdinalIgnoreCase));

    /// <summary>Opens the database's file, creating it on first use from the table script and the seed.</summary>
    public static SqliteConnection Otworz(string baza)
    {
        string plik = Path.Combine(katalog, baza + ".db");
        lock (blokada)
        {
            bool nowa = !File.Exists(plik);
            var cn = new SqliteConnection("Data Source=" + plik + ";Default Timeout=30");
            cn.Open();
            if (nowa)
            {
                using var cmd = cn.CreateCommand();
                cmd.CommandText = Tlumacz.Sql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "nex_email.sql")), new HashSet<string>())
                    + ";\n" + File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.sql"));
                cmd.ExecuteNonQuery();
            }
            return cn;
        }
    }
}

/// <summary>Translates the T-SQL of the program's own statements into SQLite's dialect.</summary>
static class Tlumacz
{
    const RegexOptions I = RegexOptions.IgnoreCase;

    public static string Sql(string sql, HashSet<string> bity)
    {
        // declare @id numeric set @id = (subquery) statement -> statement with @id replaced by (subquery)
        var d = Regex.Match(sql, @"^\s*declare\s+@(\w+)\s+\w+(\s*\([\d,\s]+\))?\s+set\s+@\1\s*=\s*", I);
        // The subquery assigned to the variable is pasted in at each use of the variable rather
        // than evaluated once. Only a leading declare/set pair is handled this way, unlike SQL
        // Server, which runs any T-SQL batch.
        if (d.Success)
        {
            int koniec = Nawias(sql, d.Index + d.Length);
            string wyr = sql.Substring(d.Index + d.Length, koniec - d.Index - d.Length + 1);
            sql = Regex.Replace(sql.Substring(koniec + 1), "@" + d.Groups[1].Value + @"\b", wyr.Replace("$", "$$"));
        }
        sql = Regex.Replace(sql, @"CONVERT\s*\(\s*bit\s*,\s*([^()]*?)\s*\)\s+AS\s+(\[[^\]]+\]|\w+)", m =>
        {
            bity.Add(m.Groups[2].Value.Trim('[', ']'));
            return m.Groups[1].Value + " AS " + m.Groups[2].Value;
        }, I);
        sql = Regex.Replace(sql, @"=\s*'true'", "=1", I);
        sql = Regex.Replace(sql, @"\.?\[ModelDanychContainer\]\.", "", I);
        sql = Regex.Replace(sql, @"nvarchar\s*\(\s*max\s*\)", "nvarchar", I);
        // GETDATE()-(n): n days back
        for (var m = Regex.Match(sql, @"GETDATE\(\)\s*-\s*\(", I); m.Success; m = Regex.Match(sql, @"GETDATE\(\)\s*-\s*\(", I))
        {
            int koniec = Nawias(sql, m.Index + m.Length - 1);
            string n = sql.Substring(m.Index + m.Length, koniec - m.Index - m.Length);
            sql = sql.Substring(0, m.Index) + "datetime('now','localtime',(-(" + n + "))||' days')" + sql.Substring(koniec + 1);
        }
        // Only the constructs rewritten in this method are translated; any other T-SQL reaches
        // SQLite unchanged and runs or fails under SQLite's own rules, unlike SQL Server.
        sql = Regex.Replace(sql, @"GETDATE\(\)", "datetime('now','localtime')", I);
        // DATEDIFF(day, a, b): whole days from a to b
        for (var m = Regex.Match(sql, @"DATEDIFF\s*\(\s*day\s*,", I); m.Success; m = Regex.Match(sql, @"DATEDIFF\s*\(\s*day\s*,", I))
        {
            int start = sql.IndexOf('(', m.Index);
            int koniec = Nawias(sql, start);
            var arg = Argumenty(sql.Substring(start + 1, koniec - start - 1));
            sql = sql.Substring(0, m.Index) + "CAST(julianday(date(" + arg[2] + ")) - julianday(date(" + arg[1] + ")) AS INTEGER)" + sql.Substring(koniec + 1);
        }
        // top (n) -> LIMIT n at the end of that (sub)query
        for (var m = Regex.Match(sql, @"\btop\s*\(\s*(\d+)\s*\)", I); m.Success; m = Regex.Match(sql, @"\btop\s*\(\s*(\d+)\s*\)", I))
        {
            sql = sql.Remove(m.Index, m.Length);
            int p = m.Index, glebokosc = 0;
            for (; p < sql.Length; p++)
            {
                if (sql[p] == '\'') p = sql.IndexOf('\'', p + 1);
                else if (sql[p] == '(') glebokosc++;
                else if (sql[p] == ')' && glebokosc-- == 0) break;
            }
            sql = sql.Insert(p, " LIMIT " + m.Groups[1].Value + " ");
        }
        // outside string literals: isnull, len, and + between strings
        var wynik = new StringBuilder();
        foreach (var czesc in Regex.Split(sql, @"('(?:[^']|'')*')"))
        {
            if (czesc.StartsWith("'")) { wynik.Append(czesc); continue; }
            string k = Regex.Replace(czesc, @"\bisnull\s*\(", "ifnull(", I);
            k = Regex.Replace(k, @"\blen\s*\(", "length(", I);
            k = Regex.Replace(k, @"\+(?!\s*\d)", "||");
            wynik.Append(k);
        }
        return wynik.ToString();
    }

    /// <summary>Index of the parenthesis closing the one at start.</summary>
    static int Nawias(string s, int start)
    {
        int glebokosc = 0;
        for (int p = start; p < s.Length; p++)
        {
            if (s[p] == '\'') p = s.IndexOf('\'', p + 1);
            else if (s[p] == '(') glebokosc++;
            else if (s[p] == ')' && --glebokosc == 0) return p;
        }
        throw new ArgumentException("Unbalanced parentheses");
    }

    static List<string> Argumenty(string s)
    {
        var lista = new List<string>();
        int glebokosc = 0, od = 0;
        for (int p = 0; p < s.Length; p++)
        {
            if (s[p] == '(') glebokosc++;
            else if (s[p] == ')') glebokosc--;
            else if (s[p] == ',' && glebokosc == 0) { lista.Add(s.Substring(od, p - od)); od = p + 1; }
        }
        lista.Add(s.Substring(od));
        return lista;
    }
}

enum Typ { Bit, Int, BigInt, Float, Money, DateTime, NVarChar }

class Sesja
{
    readonly NetworkStream strumien;
    SqliteConnection baza;
    int rozmiarPakietu = 4096;
    static readonly byte[] kolacja = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public Sesja(TcpClient klient) { strumien = klient.GetStream(); }

    public void Obsluz()
    {
        try
        {
            while (true)
            {
                var (typ, dane) = Czytaj();
                if (typ < 0) return;
                switch (typ)
                {
                    case 0x12: Wyslij(Prelogin()); break;
                    case 0x10: if (!Login(dane)) return; break;
                    case 0x01:
                        int h = BitConverter.ToInt32(dane, 0);
                        Wyslij(Wykonaj(Encoding.Unicode.GetString(dane, h, dane.Length - h), new Dictionary<string, object>()));
                        break;
                    case 0x03: Wyslij(Rpc(dane)); break;
                    // Attention is acknowledged with a DONE carrying the attention flag, but
                    // nothing is cancelled, because each batch has already run to completion
                    // before the next packet is read. SQL Server would stop the running request.
                    case 0x06: var w = new Pisz(); w.Done(0x20, 0); Wyslij(w); break;
                }
            }
        }
        finally { baza?.Dispose(); }
    }

    (int, byte[]) Czytaj()
    {
        var wynik = new MemoryStream();
        int typ;
        byte[] naglowek = new byte[8];
        do
        {
            if (!Pelne(naglowek)) return (-1, null);
            typ = naglowek[0];
            byte[] tresc = new byte[((naglowek[2] << 8) | naglowek[3]) - 8];
            if (!Pelne(tresc)) return (-1, null);
            wynik.Write(tresc);
        } while ((naglowek[1] & 0x01) == 0);
        return (typ, wynik.ToArray());
    }

    bool Pelne(byte[] bufor)
    {
        for (int p = 0; p < bufor.Length;)
        {
            int n = strumien.Read(bufor, p, bufor.Length - p);
            if (n <= 0) return false;
            p += n;
        }
        return true;
    }

    void Wyslij(Pisz w)
    {
        byte[] dane = w.Bajty();
        int max = rozmiarPakietu - 8, nr = 1;
        for (int p = 0; p < dane.Length || p == 0; p += max)
        {
            int n = Math.Min(max, dane.Length - p);
            bool ostatni = p + n >= dane.Length;
            var pakiet = new byte[n + 8];
            pakiet[0] = 0x04; pakiet[1] = (byte)(ostatni ? 1 : 0);
            pakiet[2] = (byte)((n + 8) >> 8); pakiet[3] = (byte)(n + 8); pakiet[6] = (byte)nr++;
            Array.Copy(dane, p, pakiet, 8, n);
            strumien.Write(pakiet);
            if (ostatni) break;
        }
    }

    static Pisz Prelogin()
    {
        var w = new Pisz();
        // options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS
        byte[][] opcje = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0, 0, 0, 0 }, new byte[] { 0 } };
        int przesuniecie = opcje.Length * 5 + 1;
        for (int i = 0; i < opcje.Length; i++)
        {
            w.B((byte)i); w.UShortBE(przesuniecie); w.UShortBE(opcje[i].Length);
            przesuniecie += opcje[i].Length;
        }
        w.B(0xFF);
        foreach (var o in opcje) w.Bajty(o);
        return w;
    }

    bool Login(byte[] d)
    {
        string Pole(int poz) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, poz), BitConverter.ToUInt16(d, poz + 2) * 2);
        rozmiarPakietu = Math.Max(512, BitConverter.ToInt32(d, 8));
        string user = Pole(40), nazwaBazy = Pole(68);
        byte[] h = new byte[BitConverter.ToUInt16(d, 46) * 2];
        for (int i = 0; i < h.Length; i++)
        {
            byte b = (byte)(d[BitConverter.ToUInt16(d, 44) + i] ^ 0xA5);
            h[i] = (byte)((b << 4) | (b >> 4));
        }
        var w = new Pisz();
        string baza = Serwer.ZnajdzBaze(nazwaBazy);
        if (!Serwer.Uwierzytelnij(user, Encoding.Unicode.GetString(h)))
        {
            w.Blad(18456, 14, "Login failed for user '" + user + "'.");
            w.Done(0x02, 0); Wyslij(w); return false;
        }
        if (baza == null)
        {
            w.Blad(4060, 11, "Cannot open database \"" + nazwaBazy + "\" requested by the login. The login failed.");
            w.Done(0x02, 0); Wyslij(w); return false;
        }
        this.baza = Serwer.Otworz(baza);
        w.EnvChange(1, Pisz.BVarChar(baza), Pisz.BVarChar("master"));
        w.EnvChange(7, new byte[] { 5 }.Concat(kolacja).ToArray(), new byte[] { 0 });
        w.EnvChange(4, Pisz.BVarChar(rozmiarPakietu.ToString()), Pisz.BVarChar("4096"));
        var ack = new Pisz();
        ack.B(1); ack.Bajty(new byte[] { 0x74, 0x00, 0x00, 0x04 }); ack.Bajty(Pisz.BVarChar("SqlServer stand-in")); ack.Bajty(new byte[] { 16, 0, 0, 0 });
        w.Token(0xAD, ack.Bajty());
        w.Done(0, 0);
        Wyslij(w);
        return true;
    }

    Pisz Rpc(byte[] d)
    {
        int p = BitConverter.ToInt32(d, 0);
        int nazwa = BitConverter.ToUInt16(d, p); p += 2;
        if (nazwa == 0xFFFF) p += 2; else p += nazwa * 2;
        p += 2;
        var parametry = new List<(string, object)>();
        while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF)
        {
            string nazwaParam = Encoding.Unicode.GetString(d, p + 1, d[p] * 2);
            p += 1 + d[p] * 2 + 1;
            parametry.Add((nazwaParam, Wartosc(d, ref p)));
        }
        var slownik = new Dictionary<string, object>();
        // Only sp_executesql-shaped calls work here. The procedure name or id is skipped, the
        // first parameter runs as the statement, the second (the declarations) is dropped, and the
        // rest are bound by name; SQL Server would run the named procedure instead.
        for (int i = 2; i < parametry.Count; i++) slownik[parametry[i].Item1] = parametry[i].Item2;
        return Wykonaj((string)parametry[0].Item2, slownik);
    }

    /// <summary>Reads one RPC parameter value (TYPE_INFO and the value) as a value SQLite binds.</summary>
    static object Wartosc(byte[] d, ref int p)
    {
        byte typ = d[p++];
        switch (typ)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5:
            {
                int max = BitConverter.ToUInt16(d, p); p += 2;
                if (typ != 0xA5) p += 5;
                byte[] b;
                if (max == 0xFFFF)
                {
                    ulong calosc = BitConverter.ToUInt64(d, p); p += 8;
                    if (calosc == ulong.MaxValue) return DBNull.Value;
                    var ms = new MemoryStream();
                    for (int n; (n = BitConverter.ToInt32(d, p)) != 0; p += 4 + n) ms.Write(d, p + 4, n);
                    p += 4;
                    b = ms.ToArray();
                }
                else
                {
                    int n = BitConverter.ToUInt16(d, p); p += 2;
                    if (n == 0xFFFF) return DBNull.Value;
                    b = d.Skip(p).Take(n).ToArray(); p += n;
                }
                return typ == 0xA5 ? b : (typ == 0xE7 || typ == 0xEF ? Encoding.Unicode : Encoding.Latin1).GetString(b);
            }
            case 0x63: case 0x23:
            {
                p += 4 + 5;
                int n = BitConverter.ToInt32(d, p); p += 4;
                if (n < 0) return DBNull.Value;
                string s = (typ == 0x63 ? Encoding.Unicode : Encoding.Latin1).GetString(d, p, n); p += n;
                return s;
            }
            case 0x6A: case 0x6C:
            {
                p += 1;
                int skala = d[p + 1]; p += 2;
                int n = d[p++];
                if (n == 0) return DBNull.Value;
                var liczba = new System.Numerics.BigInteger(d.Skip(p + 1).Take(n - 1).Concat(new byte[] { 0 }).ToArray());
                if (d[p] == 0) liczba = -liczba;
                p += n;
                if (skala == 0) return (long)liczba;
                return (double)liczba / Math.Pow(10, skala);
            }
            case 0x2A:
            {
                int skala = d[p++];
                int n = d[p++];
                if (n == 0) return DBNull.Value;
                ulong czas = 0;
                for (int i = n - 4; i >= 0; i--) czas = (czas << 8) | d[p + i];
                int dni = d[p + n - 3] | (d[p + n - 2] << 8) | (d[p + n - 1] << 16);
                p += n;
                return new DateTime(1, 1, 1).AddDays(dni).AddTicks((long)(czas * Math.Pow(10, 7 - skala))).ToString("yyyy-MM-dd HH:mm:ss");
            }
            default:
            {
                // fixed-length nullable types: INTN, BITN, FLTN, MONEYN, DATETIMN, GUID
                p += 1;
                int n = d[p++];
                if (n == 0) return DBNull.Value;
                byte[] b = d.Skip(p).Take(n).ToArray(); p += n;
                switch (typ)
                {
                    case 0x26: return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b) : n == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
                    case 0x68: return b[0] != 0 ? 1L : 0L;
                    case 0x6D: return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                    case 0x6E: return (n == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000.0;
                    case 0x6F:
                        var dzien = new DateTime(1900, 1, 1);
                        return (n == 4 ? dzien.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                            : dzien.AddDays(BitConverter.ToInt32(b)).AddMilliseconds(BitConverter.ToUInt32(b, 4) * 10 / 3.0)).ToString("yyyy-MM-dd HH:mm:ss");
                    default: return new Guid(b).ToString();
                }
            }
        }
    }

    Pisz Wykonaj(string tsql, Dictionary<string, object> parametry)
    {
        var w = new Pisz();
        var bity = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        try
        {
            using var cmd = baza.CreateCommand();
            cmd.CommandText = Tlumacz.Sql(tsql, bity);
            foreach (var para in parametry) cmd.Parameters.AddWithValue(para.Key, para.Value);
            using var r = cmd.ExecuteReader();
            bool zbior = false;
            do
            {
                if (r.FieldCount == 0) continue;
                var wiersze = new List<object[]>();
                string[] deklaracje = new string[r.FieldCount];
                while (r.Read())
                {
                    var wiersz = new object[r.FieldCount];
                    r.GetValues(wiersz);
                    wiersze.Add(wiersz);
                }
                for (int i = 0; i < r.FieldCount; i++)
                {
                    try { deklaracje[i] = r.GetDataTypeName(i); } catch (Exception) { deklaracje[i] = ""; }
                }
                var typy = new Typ[r.FieldCount];
                for (int i = 0; i < typy.Length; i++)
                    typy[i] = bity.Contains(r.GetName(i)) ? Typ.Bit : TypKolumny(deklaracje[i], wiersze.Select(x => x[i]));
                w.Kolumny(Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray(), typy, kolacja);
                foreach (var wiersz in wiersze) w.Wiersz(wiersz, typy);
                w.Done(0x11, wiersze.Count, 0xC1);
                zbior = true;
            } while (r.NextResult());
            if (zbior) w.Koniec();
            else w.Done(r.RecordsAffected >= 0 ? 0x10 : 0, Math.Max(0, r.RecordsAffected));
        }
        catch (Exception ex) when (ex is SqliteException || ex is ArgumentException || ex is InvalidOperationException)
        {
            w = new Pisz();
            // Every failure is reported as error 50000, class 16, carrying SQLite's message,
            // rather than SQL Server's own error numbers and texts.
            w.Blad(50000, 16, ex.Message);
            w.Done(0x02, 0);
        }
        return w;
    }

    /// <summary>The SQL type of a column: its declared type in SQLite, else its values' storage class.</summary>
    static Typ TypKolumny(string deklaracja, IEnumerable<object> wartosci)
    {
        string t = deklaracja.ToLowerInvariant();
        if (t != deklaracja || t == "")
        {
            var klasy = wartosci.Where(x => x != null && x != DBNull.Value).Select(x => x.GetType()).Distinct().ToList();
            if (klasy.Count > 0 && klasy.All(k => k == typeof(long)))
                return wartosci.All(x => !(x is long l) || (l >= int.MinValue && l <= int.MaxValue)) ? Typ.Int : Typ.BigInt;
            if (klasy.Count > 0 && klasy.All(k => k == typeof(long) || k == typeof(double))) return Typ.Float;
            return Typ.NVarChar;
        }
        if (t.Contains("bit")) return Typ.Bit;
        if (t.Contains("date")) return Typ.DateTime;
        if (t.Contains("money")) return Typ.Money;
        // Numeric and decimal columns are sent as 8-byte integers, so any fraction is lost, unlike
        // SQL Server, which sends them as decimal.
        if (t.Contains("bigint") || t.Contains("numeric") || t.Contains("decimal")) return Typ.BigInt;
        if (t.Contains("int")) return Typ.Int;
        if (t.Contains("float") || t.Contains("real")) return Typ.Float;
        return Typ.NVarChar;
    }
}

/// <summary>Writes TDS tokens (little-endian).</summary>
class Pisz
{
    readonly MemoryStream ms = new MemoryStream();
    int ostatniDone = -1;

    public byte[] Bajty() => ms.ToArray();
    public void B(byte b) => ms.WriteByte(b);
    public void Bajty(byte[] b) => ms.Write(b);
    public void UShort(int v) => Bajty(BitConverter.GetBytes((ushort)v));
    public void UShortBE(int v) { B((byte)(v >> 8)); B((byte)v); }
    public void Int(int v) => Bajty(BitConverter.GetBytes(v));

    public static byte[] BVarChar(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();

    public void Token(byte token, byte[] tresc) { B(token); UShort(tresc.Length); Bajty(tresc); }

    public void EnvChange(byte typ, byte[] nowa, byte[] stara) => Token(0xE3, new[] { typ }.Concat(nowa).Concat(stara).ToArray());

    public void Blad(int numer, byte klasa, string tekst)
    {
        var t = new Pisz();
        t.Int(numer); t.B(1); t.B(klasa);
        t.UShort(tekst.Length); t.Bajty(Encoding.Unicode.GetBytes(tekst));
        t.Bajty(BVarChar("127.0.0.1")); t.B(0); t.Int(1);
        Token(0xAA, t.Bajty());
    }

    public void Done(int status, long wiersze, int polecenie = 0)
    {
        ostatniDone = (int)ms.Position;
        B(0xFD); UShort(status); UShort(polecenie); Bajty(BitConverter.GetBytes(wiersze));
    }

    /// <summary>Clears DONE_MORE on the last DONE token, making it final.</summary>
    public void Koniec()
    {
        var b = ms.GetBuffer();
        b[ostatniDone + 1] &= 0xFE;
    }

    public void Kolumny(string[] nazwy, Typ[] typy, byte[] kolacja)
    {
        B(0x81); UShort(nazwy.Length);
        for (int i = 0; i < nazwy.Length; i++)
        {
            Int(0); UShort(0x0009);
            switch (typy[i])
            {
                case Typ.Bit: B(0x68); B(1); break;
                case Typ.Int: B(0x26); B(4); break;
                case Typ.BigInt: B(0x26); B(8); break;
                case Typ.Float: B(0x6D); B(8); break;
                case Typ.Money: B(0x6E); B(8); break;
                case Typ.DateTime: B(0x6F); B(8); break;
                default: B(0xE7); UShort(0xFFFF); Bajty(kolacja); break;
            }
            Bajty(BVarChar(nazwy[i]));
        }
    }

    public void Wiersz(object[] wiersz, Typ[] typy)
    {
        B(0xD1);
        for (int i = 0; i < wiersz.Length; i++)
        {
            object v = wiersz[i] == DBNull.Value ? null : wiersz[i];
            switch (typy[i])
            {
                case Typ.Bit:
                    if (v == null) { B(0); break; }
                    string s = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture).ToLowerInvariant();
                    B(1); B((byte)(s == "true" || (double.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, out double x) && x != 0) ? 1 : 0));
                    break;
                case Typ.Int:
                case Typ.BigInt:
                    if (v == null) { B(0); break; }
                    long l = v is string t1 ? (long.TryParse(t1, out long n) ? n : 0) : Convert.ToInt64(v);
                    if (typy[i] == Typ.Int) { B(4); Int((int)l); }
                    else { B(8); Bajty(BitConverter.GetBytes(l)); }
                    break;
                case Typ.Float:
                    if (v == null) { B(0); break; }
                    B(8); Bajty(BitConverter.GetBytes(Liczba(v)));
                    break;
                case Typ.Money:
                    if (v == null) { B(0); break; }
                    long m = (long)Math.Round(Liczba(v) * 10000);
                    B(8); Int((int)(m >> 32)); Int((int)m);
                    break;
                case Typ.DateTime:
                    DateTime? data = Data(v);
                    if (data == null) { B(0); break; }
                    var od = data.Value - new DateTime(1900, 1, 1);
                    B(8); Int(od.Days); Int((int)Math.Round((od - TimeSpan.FromDays(od.Days)).TotalMilliseconds * 0.3));
                    break;
                default:
                    if (v == null) { Bajty(BitConverter.GetBytes(ulong.MaxValue)); break; }
                    byte[] b = Encoding.Unicode.GetBytes(v is double db ? db.ToString(System.Globalization.CultureInfo.InvariantCulture) : v is byte[] bin ? Convert.ToHexString(bin) : v.ToString());
                    Bajty(BitConverter.GetBytes((ulong)b.Length));
                    if (b.Length > 0) { Int(b.Length); Bajty(b); }
                    Int(0);
                    break;
            }
        }
    }

    static double Liczba(object v) => v is string s
        ? (double.TryParse(s.Replace(" ", "").Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? d : 0)
        : Convert.ToDouble(v);

    static DateTime? Data(object v)
    {
        // datetime has NUMERIC affinity in SQLite: a 'yyyyMMdd' text comes back as an integer
        if (v is long l) v = l.ToString();
        if (v is string s && DateTime.TryParseExact(s.Trim(), new[] { "yyyyMMdd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss" },
            System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime d)) return d;
        return null;
    }
}
