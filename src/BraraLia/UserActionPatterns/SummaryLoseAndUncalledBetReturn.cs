#pragma warning disable 1591

using System;
using System.Text.RegularExpressions;

namespace BraraLia.UserActionPatterns {
	/// <summary>
	/// Summary of losing hand.
	/// </summary>
	public class SummaryLose : Regex {
	  public SummaryLose() {
	    this.pattern = "Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\sshowed\\s\\[(.*)\\]\\sand\\slost\\swith\\s(.*)";
	    this.roptions = (RegexOptions.IgnoreCase | RegexOptions.Compiled);
	    this.factory = new SummaryLoseFactory();
	    this.capsize = 6;
	    this.InitializeReferences();
	  }
	}

	internal class SummaryLoseFactory : RegexRunnerFactory {
	  protected override System.Text.RegularExpressions.RegexRunner CreateInstance() {
	    return new SummaryLoseRunner();
	  }
	}

	internal class SummaryLoseRunner : RegexRunner {
	  protected override void Go() {
	    SummaryLoseRunner jb = this;
	    int a;
	    string b = this.runtext;
	    int c;
	    int[] d;
	    int e;
	    int[] f;
	    int g, h, i, j;
	    int k = this.runtextstart;
	    i = this.runtextbeg;
	    j = this.runtextend;
	    a = this.runtextpos;
	    d = this.runtrack;
	    c = this.runtrackpos;
	    f = this.runstack;
	    e = this.runstackpos;
	    d[--c] = a;
	    d[--c] = 0;
	    f[--e] = a;
	    d[--c] = 1;
	    if (4 > j - a || Char.ToLower(b[a], System.Globalization.CultureInfo.CurrentCulture) != 's'
		|| Char.ToLower(b[a + 1], System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(b[a + 2], System.Globalization.CultureInfo.CurrentCulture)
		!= 'a' || Char.ToLower(b[a + 3], System.Globalization.CultureInfo.CurrentCulture) != 't') {
	      goto L13;
	    }
	    a += 4;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture),
		"\0\0\u0001d")) {
	      goto L13;
	    }
	    f[--e] = a;
	    d[--c] = 1;
	    if (1 > j - a) {
	      goto L13;
	    }
	    a++;
	    g = 1;
	    do {
	      if (!CharInClass(Char.ToLower(b[a - g--], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001\t")) {
		goto L13;
	      }
	    }
	    while (g > 0);
	    g = (h = j - a) + 1;
	    while (--g > 0) {
	      if (!CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001\t")) {
		a--;
		break;
	      }
	    }
	    if (h > g) {
	      d[--c] = h - g - 1;
	      d[--c] = a - 1;
	      d[--c] = 2;
	    }
	    L1:
	    ;
	    g = f[e++];
	    jb.Capture(1, g, a);
	    d[--c] = g;
	    d[--c] = 3;
	    if (a >= j || Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) != ':' || a >= j ||
		!CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d")) {
	      goto L13;
	    }
	    f[--e] = a;
	    d[--c] = 1;
	    if ((g = j - a) > 0) {
	      d[--c] = g - 1;
	      d[--c] = a;
	      d[--c] = 4;
	    }
	    L2:
	    ;
	    g = f[e++];
	    jb.Capture(2, g, a);
	    d[--c] = g;
	    d[--c] = 3;
	    f[--e] = -1;
	    f[--e] = 0;
	    d[--c] = 5;
	    goto L6;
	    L3:
	    ;
	    f[--e] = a;
	    d[--c] = 1;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") || a >= j ||
		Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) != '(') {
	      goto L13;
	    }
	    g = (h = j - a) + 1;
	    while (--g > 0) {
	      if (Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		a--;
		break;
	      }
	    }
	    if (h > g) {
	      d[--c] = h - g - 1;
	      d[--c] = a - 1;
	      d[--c] = 6;
	    }
	    L5:
	    ;
	    if (a >= j || Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) != ')') {
	      goto L13;
	    }
	    g = f[e++];
	    jb.Capture(3, g, a);
	    d[--c] = g;
	    d[--c] = 3;
	    L6:
	    ;
	    g = f[e++];
	    int cx = f[e++];
	    h = cx;
	    d[--c] = h;
	    if (cx != a || g < 0) {
	      if (g < 1) {
		f[--e] = a;
		f[--e] = g + 1;
		d[--c] = 7;
		if (c > 84 && e > 63) {
		  goto L3;
		}
		d[--c] = 8;
		goto L13;
	      }
	    }

	    d[--c] = g;
	    d[--c] = 9;
	    L7:
	    ;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		6 > j - a || Char.ToLower(b[a], System.Globalization.CultureInfo.CurrentCulture) != 's' || Char.ToLower(b[a + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'h' || Char.ToLower(b[a + 2], System.Globalization.CultureInfo.CurrentCulture) != 'o'
		|| Char.ToLower(b[a + 3], System.Globalization.CultureInfo.CurrentCulture) != 'w' || Char.ToLower(b[a + 4],
		System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(b[a + 5], System.Globalization.CultureInfo.CurrentCulture) !=
		'd') {
	      goto L13;
	    }
	    a += 6;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		a >= j || Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) != '[') {
	      goto L13;
	    }
	    f[--e] = a;
	    d[--c] = 1;
	    g = (h = j - a) + 1;
	    while (--g > 0) {
	      if (Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		a--;
		break;
	      }
	    }
	    if (h > g) {
	      d[--c] = h - g - 1;
	      d[--c] = a - 1;
	      d[--c] = 10;
	    }
	    L9:
	    ;
	    g = f[e++];
	    jb.Capture(4, g, a);
	    d[--c] = g;
	    d[--c] = 3;
	    if (a >= j || Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) != ']' || a >= j || !CharInClass(
		Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") || 3 > j - a || Char.ToLower(b[a],
		System.Globalization.CultureInfo.CurrentCulture) != 'a' || Char.ToLower(b[a + 1], System.Globalization.CultureInfo.CurrentCulture) !=
		'n' || Char.ToLower(b[a + 2], System.Globalization.CultureInfo.CurrentCulture) != 'd') {
	      goto L13;
	    }
	    a += 3;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		4 > j - a || Char.ToLower(b[a], System.Globalization.CultureInfo.CurrentCulture) != 'l' || Char.ToLower(b[a + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'o' || Char.ToLower(b[a + 2], System.Globalization.CultureInfo.CurrentCulture) !=
		's' || Char.ToLower(b[a + 3], System.Globalization.CultureInfo.CurrentCulture) != 't') {
	      goto L13;
	    }
	    a += 4;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		4 > j - a || Char.ToLower(b[a], System.Globalization.CultureInfo.CurrentCulture) != 'w' || Char.ToLower(b[a + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'i' || Char.ToLower(b[a + 2], System.Globalization.CultureInfo.CurrentCulture) !=
		't' || Char.ToLower(b[a + 3], System.Globalization.CultureInfo.CurrentCulture) != 'h') {
	      goto L13;
	    }
	    a += 4;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d")) {
	      goto L13;
	    }
	    f[--e] = a;
	    d[--c] = 1;
	    g = (h = j - a) + 1;
	    while (--g > 0) {
	      if (Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		a--;
		break;
	      }
	    }
	    if (h > g) {
	      d[--c] = h - g - 1;
	      d[--c] = a - 1;
	      d[--c] = 11;
	    }
	    L10:
	    ;
	    g = f[e++];
	    jb.Capture(5, g, a);
	    d[--c] = g;
	    d[--c] = 3;
	    g = f[e++];
	    jb.Capture(0, g, a);
	    d[--c] = g;
	    d[--c] = 3;
	    this.runtextpos = a;
	    return;
	    L13:
	    ;
	    for (;;) {
	      this.runtrackpos = c;
	      this.runstackpos = e;
	      jb.EnsureStorage();
	      c = this.runtrackpos;
	      e = this.runstackpos;
	      d = this.runtrack;
	      f = this.runstack;
	      switch (d[c++]) {
	      case 1:
		e++;
		continue;
	      case 2:
		a = d[c++];
		g = d[c++];
		if (g <= 0) {
		  goto L1;
		}
		d[--c] = g - 1;
		d[--c] = a - 1;
		d[--c] = 2;
		goto L1;
	      case 3:
		f[--e] = d[c++];
		jb.Uncapture();
		continue;
	      case 4:
		a = d[c++];
		h = d[c++];
		if (Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		  continue;
		}
		if (h <= 0) {
		  goto L2;
		}
		d[--c] = h - 1;
		d[--c] = a;
		d[--c] = 4;
		goto L2;
	      case 5:
		e += 2;
		continue;
	      case 6:
		a = d[c++];
		g = d[c++];
		if (g <= 0) {
		  goto L5;
		}
		d[--c] = g - 1;
		d[--c] = a - 1;
		d[--c] = 6;
		goto L5;
	      case 7:
		if ((g = f[e++] - 1) >= 0) {
		  a = f[e++];
		  d[--c] = g;
		  d[--c] = 9;
		  goto L7;
		}
		f[e] = d[c++];
		f[--e] = g;
		continue;
	      case 8:
		goto L3;
	      case 9:
		g = d[c++];
		f[--e] = d[c++];
		f[--e] = g;
		continue;
	      case 10:
		a = d[c++];
		g = d[c++];
		if (g <= 0) {
		  goto L9;
		}
		d[--c] = g - 1;
		d[--c] = a - 1;
		d[--c] = 10;
		goto L9;
	      case 11:
		a = d[c++];
		g = d[c++];
		if (g <= 0) {
		  goto L10;
		}
		d[--c] = g - 1;
		d[--c] = a - 1;
		d[--c] = 11;
		goto L10;
	      case 0:
	      default:
		a = d[c++];
		this.runtextpos = a;
		return;
	      }
	    }
	  }

	  protected override bool FindFirstChar() {
	    int a;
	    string b = this.runtext;
	    int c;
	    int d = this.runtextend;
	    for (a = this.runtextpos + 3; a < d;) {
	      switch (c = Char.ToLower(b[a], System.Globalization.CultureInfo.CurrentCulture)) {
	      case 'a':
		a += 1;
		continue;
	      case 'e':
		a += 2;
		continue;
	      case 's':
		a += 3;
		continue;
	      case 't':
		c = a;
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 'a') {
		  a += 1;
		  continue;
		}
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 'e') {
		  a += 1;
		  continue;
		}
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 's') {
		  a += 1;
		  continue;
		}
		this.runtextpos = c;
		return true;
	      default:
		a += 4;
		continue;
	      }
	    }
	    this.runtextpos = this.runtextend;
	    return false;
	  }

	  protected override void InitTrackCount() {
	    this.runtrackcount = 21;
	  }
	}

	/// <summary>
	/// Uncalled bet returned summary.
	/// </summary>
	public class UncalledBetReturn : Regex {
	  public UncalledBetReturn() {
	    this.pattern = "Uncalled\\sbet\\s\\(\\u20AC?([,.\\d]+)\\)\\sreturned\\sto\\s(.*)";
	    this.roptions = (RegexOptions.IgnoreCase | RegexOptions.Compiled);
	    this.factory = new UncalledBetReturnFactory();
	    this.capsize = 3;
	    this.InitializeReferences();
	  }
	}

	internal class UncalledBetReturnFactory : RegexRunnerFactory {
	  protected override System.Text.RegularExpressions.RegexRunner CreateInstance() {
	    return new UncalledBetReturnRunner();
	  }
	}

	internal class UncalledBetReturnRunner : RegexRunner {
	  protected override void Go() {
	    UncalledBetReturnRunner ea = this;
	    int a;
	    string b = this.runtext;
	    int c;
	    int[] d;
	    int e;
	    int[] f;
	    int g, h, i, j;
	    int k = this.runtextstart;
	    i = this.runtextbeg;
	    j = this.runtextend;
	    a = this.runtextpos;
	    d = this.runtrack;
	    c = this.runtrackpos;
	    f = this.runstack;
	    e = this.runstackpos;
	    d[--c] = a;
	    d[--c] = 0;
	    f[--e] = a;
	    d[--c] = 1;
	    if (8 > j - a || Char.ToLower(b[a], System.Globalization.CultureInfo.CurrentCulture) != 'u' || Char.ToLower(b[a + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'n' || Char.ToLower(b[a + 2], System.Globalization.CultureInfo.CurrentCulture) !=
		'c' || Char.ToLower(b[a + 3], System.Globalization.CultureInfo.CurrentCulture) != 'a' || Char.ToLower(b[a + 4],
		System.Globalization.CultureInfo.CurrentCulture) != 'l' || Char.ToLower(b[a + 5], System.Globalization.CultureInfo.CurrentCulture) !=
		'l' || Char.ToLower(b[a + 6], System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(b[a + 7],
		System.Globalization.CultureInfo.CurrentCulture) != 'd') {
	      goto L7;
	    }
	    a += 8;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") || 3 > j - a ||
		Char.ToLower(b[a], System.Globalization.CultureInfo.CurrentCulture) != 'b' || Char.ToLower(b[a + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(b[a + 2], System.Globalization.CultureInfo.CurrentCulture) !=
		't') {
	      goto L7;
	    }
	    a += 3;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		a >= j || Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) != '(') {
	      goto L7;
	    }
	    int z = j - a;
	    if (j - a >= 1) {
	      z = 1;
	    }
	    h = z;
	    g = z + 1;
	    while (--g > 0) {
	      if (Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) != 8364) {
		a--;
		break;
	      }
	    }
	    if (h > g) {
	      d[--c] = h - g - 1;
	      d[--c] = a - 1;
	      d[--c] = 2;
	    }
	    L1:
	    ;
	    f[--e] = a;
	    d[--c] = 1;
	    if (1 > j - a) {
	      goto L7;
	    }
	    a++;
	    g = 1;
	    do {
	      if (!CharInClass(Char.ToLower(b[a - g--], System.Globalization.CultureInfo.CurrentCulture), "\0\u0004\u0001,-./\t")) {
		goto L7;
	      }
	    }
	    while (g > 0);
	    g = (h = j - a) + 1;
	    while (--g > 0) {
	      if (!CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture),
		"\0\u0004\u0001,-./\t")) {
		a--;
		break;
	      }
	    }
	    if (h > g) {
	      d[--c] = h - g - 1;
	      d[--c] = a - 1;
	      d[--c] = 3;
	    }
	    L3:
	    ;
	    g = f[e++];
	    ea.Capture(1, g, a);
	    d[--c] = g;
	    d[--c] = 4;
	    if (a >= j || Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) != ')' || a >= j || !CharInClass(
		Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") || 8 > j - a || Char.ToLower(b[a],
		System.Globalization.CultureInfo.CurrentCulture) != 'r' || Char.ToLower(b[a + 1], System.Globalization.CultureInfo.CurrentCulture) !=
		'e' || Char.ToLower(b[a + 2], System.Globalization.CultureInfo.CurrentCulture) != 't' || Char.ToLower(b[a + 3],
		System.Globalization.CultureInfo.CurrentCulture) != 'u' || Char.ToLower(b[a + 4], System.Globalization.CultureInfo.CurrentCulture) !=
		'r' || Char.ToLower(b[a + 5], System.Globalization.CultureInfo.CurrentCulture) != 'n' || Char.ToLower(b[a + 6],
		System.Globalization.CultureInfo.CurrentCulture) != 'e' || Char.ToLower(b[a + 7], System.Globalization.CultureInfo.CurrentCulture) !=
		'd') {
	      goto L7;
	    }
	    a += 8;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d") ||
		2 > j - a || Char.ToLower(b[a], System.Globalization.CultureInfo.CurrentCulture) != 't' || Char.ToLower(b[a + 1],
		System.Globalization.CultureInfo.CurrentCulture) != 'o') {
	      goto L7;
	    }
	    a += 2;
	    if (a >= j || !CharInClass(Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture), "\0\0\u0001d")) {
	      goto L7;
	    }
	    f[--e] = a;
	    d[--c] = 1;
	    g = (h = j - a) + 1;
	    while (--g > 0) {
	      if (Char.ToLower(b[a++], System.Globalization.CultureInfo.CurrentCulture) == '\n') {
		a--;
		break;
	      }
	    }
	    if (h > g) {
	      d[--c] = h - g - 1;
	      d[--c] = a - 1;
	      d[--c] = 5;
	    }
	    L5:
	    ;
	    g = f[e++];
	    ea.Capture(2, g, a);
	    d[--c] = g;
	    d[--c] = 4;
	    g = f[e++];
	    ea.Capture(0, g, a);
	    d[--c] = g;
	    d[--c] = 4;
	    this.runtextpos = a;
	    return;
	    L7:
	    ;
	    for (;;) {
	      this.runtrackpos = c;
	      this.runstackpos = e;
	      ea.EnsureStorage();
	      c = this.runtrackpos;
	      e = this.runstackpos;
	      d = this.runtrack;
	      f = this.runstack;
	      switch (d[c++]) {
	      case 1:
		e++;
		continue;
	      case 2:
		a = d[c++];
		g = d[c++];
		if (g <= 0) {
		  goto L1;
		}
		d[--c] = g - 1;
		d[--c] = a - 1;
		d[--c] = 2;
		goto L1;
	      case 3:
		a = d[c++];
		g = d[c++];
		if (g <= 0) {
		  goto L3;
		}
		d[--c] = g - 1;
		d[--c] = a - 1;
		d[--c] = 3;
		goto L3;
	      case 4:
		f[--e] = d[c++];
		ea.Uncapture();
		continue;
	      case 5:
		a = d[c++];
		g = d[c++];
		if (g <= 0) {
		  goto L5;
		}
		d[--c] = g - 1;
		d[--c] = a - 1;
		d[--c] = 5;
		goto L5;
	      case 0:
	      default:
		a = d[c++];
		this.runtextpos = a;
		return;
	      }
	    }
	  }

	  protected override bool FindFirstChar() {
	    int a;
	    string b = this.runtext;
	    int c;
	    int d = this.runtextend;
	    for (a = this.runtextpos + 7; a < d;) {
	      switch (c = Char.ToLower(b[a], System.Globalization.CultureInfo.CurrentCulture)) {
	      case 'a':
		a += 4;
		continue;
	      case 'c':
		a += 5;
		continue;
	      case 'e':
		a += 1;
		continue;
	      case 'l':
		a += 2;
		continue;
	      case 'n':
		a += 6;
		continue;
	      case 'u':
		a += 7;
		continue;
	      case 'd':
		c = a;
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 'e') {
		  a += 1;
		  continue;
		}
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 'l') {
		  a += 1;
		  continue;
		}
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 'l') {
		  a += 1;
		  continue;
		}
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 'a') {
		  a += 1;
		  continue;
		}
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 'c') {
		  a += 1;
		  continue;
		}
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 'n') {
		  a += 1;
		  continue;
		}
		if (Char.ToLower(b[--c], System.Globalization.CultureInfo.CurrentCulture) != 'u') {
		  a += 1;
		  continue;
		}
		this.runtextpos = c;
		return true;
	      default:
		a += 8;
		continue;
	      }
	    }
	    this.runtextpos = this.runtextend;
	    return false;
	  }

	  protected override void InitTrackCount() {
	    this.runtrackcount = 10;
	  }
	}
}

#pragma warning restore 1591
