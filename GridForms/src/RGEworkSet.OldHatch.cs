/*
 * Turns a stored soil-description string into a list of hatch patterns to draw, and lets the user
 * show or hide the grid column that holds those hatches. drawOldHatch reads the soil name at the
 * start of the string to pick one base pattern. It then scans the whole string for two-letter
 * codes, each of which can add a strength, admixture or coarse-inclusion pattern, and fills the
 * caller's ArrayList with hatch_Data values in that fixed order. Any pattern may take a scale
 * written as {number} right after its name or code. The menu handler switches the showHatch flag
 * and the width of the grid's Hat column together, then redraws the grid.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace GridForms
{
  public partial class RGEworkSet : Form
  {
    /// <summary>
    /// One pattern to draw, as a pattern key and a scale. It is a value type, so each ArrayList.Add
    /// stores a boxed copy, and drawOldHatch can safely reuse one local instance for every entry.
    /// </summary>
    public struct hatch_Data
    {
      /// <summary>
      /// Pattern key chosen by drawOldHatch. It can differ from the leading text; for example, both
      /// "Заторфованные грунты" and "Торфы" give "Торф".
      /// </summary>
      public string name; // имя штриховки
      public double scale; // масштаб
    };
    /// <summary>
    /// Parses hatchStr into hatch_Data entries in hatchList and reports through isHatch whether the
    /// string was non-empty. Entries come in this order: the base soil pattern, then one strength
    /// pattern, then one each for Sl, Sn, Pt and Sp, then Cs for clay only, then one
    /// coarse-inclusion pattern. That is at most eight entries. Each entry is added only when its
    /// section set f, and isHatch is true even if nothing matched.
    /// </summary>
    internal static void drawOldHatch(string hatchStr, ref bool isHatch, System.Collections.ArrayList hatchList)
    {
      // Working name and scale shared by every section below. Each section that matches overwrites
      // both before its entry is added.
      string hatchPNGname = "";
      double hatchPNGscale = 1.0;
      // Reused for every Add. This is safe because the boxing in Add copies the struct.
      hatch_Data hatchData = new hatch_Data();
      // An empty string sets isHatch to false and returns before Clear, so hatchList keeps
      // whatever the caller had put in it.
      if (hatchStr == "")
      {
        isHatch = false;
        return;
      }
      // From here on, the list holds only entries built from this string.
      hatchList.Clear();
      // f marks that the current section chose a pattern. It is reset before each later section so
      // that a section that finds nothing adds no entry.
      bool f = false;
      // Position of the two-letter code found in each later section. The optional {scale} is
      // looked for right after it.
      int ind;
      // ------------- определим интервал -----------------
      if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Алевролит") {
        hatchPNGname = "Алевролит";
        // Default scale for this base pattern. It is used when no valid {number} follows the name.
        hatchPNGscale = 20;
        // Any exception below, such as a string that ends right at the name or a number that
        // cannot be parsed, is swallowed and leaves the default scale in place.
        try {
          // Example: "Алевролит{35}" has '{' at index 9, so the closing brace is searched for from
          // index 10 and found at 12. Substring(10, 2) is "35", and the scale becomes 35.
          if (hatchStr.Substring(9, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 10);
            if (pp > 10)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(10, pp - 10));
          }
        } catch {
        }
        // Marks that a base entry is to be added after the chain.
        f = true;
      }
      else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Ангидрит") {
        hatchPNGname = "Ангидрит";
        hatchPNGscale = 20;
        try {
          // Same {scale} parsing as above, but offset by the 8-character prefix: '{' is at index 8
          // and the number starts at 9.
          if (hatchStr.Substring(8, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 9);
            if (pp > 9)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(9, pp - 9));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Аргиллит") {
        hatchPNGname = "Аргиллит";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(8, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 9);
            if (pp > 9)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(9, pp - 9));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 4 && hatchStr.Substring(0, 4) == "Гипс") {
        hatchPNGname = "Гипс";
        hatchPNGscale = 20;
        try {
          // With the 4-character prefix, "Гипс{15}" gives pp = 7 and Substring(5, 2) = "15".
          if (hatchStr.Substring(4, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 5);
            if (pp > 5)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(5, pp - 5));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Доломит") {
        hatchPNGname = "Доломит";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(7, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 8);
            if (pp > 8)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(8, pp - 8));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Известняк") {
        hatchPNGname = "Известняк";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(9, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 10);
            if (pp > 10)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(10, pp - 10));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Мел") {
        hatchPNGname = "Мел";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(3, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 4);
            // "Мел{}" gives pp = 4, which is not greater than 4, so the scale stays 20.
            if (pp > 4)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(4, pp - 4));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Мергель") {
        hatchPNGname = "Мергель";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(7, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 8);
            if (pp > 8)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(8, pp - 8));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Песчаник") {
        hatchPNGname = "Песчаник";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(8, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 9);
            if (pp > 9)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(9, pp - 9));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Глина") {
        // Clay has no single pattern. The first chain picks soft, semi-hard or fluid clay from the
        // codes Ts, Hs or Ff anywhere in the string, and if none is present, f stays false and no
        // base entry is added.
        if (hatchStr.IndexOf("Ts", 0) != -1) {
          hatchPNGname = "Глина_мягк";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("Hs") != -1) {
          hatchPNGname = "Глина_полутв";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("Ff") != -1) {
          hatchPNGname = "Глина_тек";
          hatchPNGscale = 20;
          f = true;
        }
        // This second chain is not tied to the first by else, so a K1–K7 code overrides any
        // Ts/Hs/Ff choice. For example, "Глина Ts K6" ends as Глина_тек.
        if (hatchStr.IndexOf("K1", 0) != -1) {
          hatchPNGname = "Глина_полутв";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("K2") != -1) {
          hatchPNGname = "Глина_полутв";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("K3") != -1) {
          hatchPNGname = "Глина_мягк";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("K4") != -1) {
          hatchPNGname = "Глина_мягк";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("K5") != -1) {
          hatchPNGname = "Глина_мягк";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("K6") != -1) {
          hatchPNGname = "Глина_тек";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("K7") != -1) {
          hatchPNGname = "Глина_тек";
          hatchPNGscale = 20;
          f = true;
        }
        // Runs even when no clay code matched. In that case the parsed scale is set but never
        // added to the list.
        try {
          if (hatchStr.Substring(5, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 6);
            if (pp > 6)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(6, pp - 6));
          }
        } catch {
        }
      }
      else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Суглинок") {
        hatchPNGname = "Суглинок";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(8, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 9);
            if (pp > 9)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(9, pp - 9));
          }
        } catch {
        }
        f = true;
        // After the scale is read, a Cs code anywhere in the string switches loam to its
        // sandy-loam variant. The scale is kept.
        if (hatchStr.IndexOf("Cs") != -1)
          hatchPNGname = "Суглинок_суп";
      }
      else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Супесь") {
        hatchPNGname = "Супесь";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(6, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 7);
            if (pp > 7)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(7, pp - 7));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Заторфованные грунты") {
        // Peaty soils share the Торф pattern with the "Торфы" branch below.
        hatchPNGname = "Торф";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(20, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 21);
            if (pp > 21)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(21, pp - 21));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Илы") {
        hatchPNGname = "Ил";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(3, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 4);
            if (pp > 4)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(4, pp - 4));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Сапропели") {
        hatchPNGname = "Сапропель";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(9, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 10);
            if (pp > 10)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(10, pp - 10));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Торфы") {
        hatchPNGname = "Торф";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(5, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 6);
            if (pp > 6)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(6, pp - 6));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Песок") {
        // Sand picks layer density by code, and only the scale differs: Lp = 3, Av = 5, Gt = 10.
        // Gv switches to the gravelly pattern at 25. With none of these codes, no base entry is
        // added.
        if (hatchStr.IndexOf("Lp") != -1) {
          hatchPNGname = "Песок_прослои";
          hatchPNGscale = 3;
          f = true;
        }
        else if (hatchStr.IndexOf("Av") != -1) {
          hatchPNGname = "Песок_прослои";
          hatchPNGscale = 5;
          f = true;
        }
        else if (hatchStr.IndexOf("Gt") != -1) {
          hatchPNGname = "Песок_прослои";
          hatchPNGscale = 10;
          f = true;
        }
        else if (hatchStr.IndexOf("Gv") != -1) {
          hatchPNGname = "Песок_гр";
          hatchPNGscale = 25;
          f = true;
        }
        // A {scale} after "Песок" overrides the code's scale, and it is parsed even when no code
        // matched.
        try {
          if (hatchStr.Substring(5, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 6);
            if (pp > 6)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(6, pp - 6));
          }
        } catch {
        }
      }
      else if (hatchStr.Length >= 22 && hatchStr.Substring(0, 22) == "Лесс и лессовидные илы") {
        // Here the prefix is 22 characters, so the {scale} is read from index 23 onward.
        hatchPNGname = "Лесс";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(22, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 23);
            if (pp > 23)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(23, pp - 23));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 18 && hatchStr.Substring(0, 18) == "Лессовидная супесь") {
        hatchPNGname = "Лесс_супесь";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(18, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 19);
            if (pp > 19)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(19, pp - 19));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Лессовидный суглинок") {
        hatchPNGname = "Лесс_суглинок";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(20, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 21);
            if (pp > 21)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(21, pp - 21));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Валуны") {
        // Coarse-soil base names map to their 50-variant patterns. The same patterns appear again
        // as inclusions in the Rb/Gr/Pb/Gs/Db/Dt section below.
        hatchPNGname = "Валуны50";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(6, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 7);
            if (pp > 7)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(7, pp - 7));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Галька") {
        hatchPNGname = "Галька50";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(6, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 7);
            if (pp > 7)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(7, pp - 7));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Гравий") {
        hatchPNGname = "Гравий50";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(6, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 7);
            if (pp > 7)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(7, pp - 7));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Дресва") {
        hatchPNGname = "Дресва50";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(6, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 7);
            if (pp > 7)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(7, pp - 7));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 14 && hatchStr.Substring(0, 14) == "Обломки, глыбы") {
        hatchPNGname = "Обломки50";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(14, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 15);
            if (pp > 15)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(15, pp - 15));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Насыпной") {
        hatchPNGname = "Насыпной";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(8, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 9);
            if (pp > 9)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(9, pp - 9));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчаного состава") {
        // The only base pattern other than Песок whose default scale is not 20.
        hatchPNGname = "Тех_песок";
        hatchPNGscale = 5;
        try {
          if (hatchStr.Substring(17, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 18);
            if (pp > 18)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(18, pp - 18));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчано-гравийный") {
        hatchPNGname = "Тех_песок_гравий";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(17, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 18);
            if (pp > 18)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(18, pp - 18));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Суглинистого состава") {
        hatchPNGname = "Тех_суглинок";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(20, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 21);
            if (pp > 21)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(21, pp - 21));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 30 && hatchStr.Substring(0, 30) == "Щебень с супесным заполнителем") {
        hatchPNGname = "Щебень_супесь";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(30, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 31);
            if (pp > 31)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(31, pp - 31));
          }
        } catch {
        }
        f = true;
      }
      else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Щебень") {
        hatchPNGname = "Щебень50";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(6, 1) == "{") {
            int pp = hatchStr.IndexOf('}', 7);
            if (pp > 7)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(7, pp - 7));
          }
        } catch {
        }
        f = true;
      }
      // Adds at most one base entry. An unknown name adds nothing, and parsing continues with the
      // codes.
      if (f) {
        hatchData.name = hatchPNGname;
        hatchData.scale = hatchPNGscale;
        hatchList.Add(hatchData);
      }
      // --------------- определим включения ---------------
      f = false;
      // Strength: As or Ls decides first, with As taking priority. Each uses the {scale} written
      // right after its own code, e.g. "As{30}" gives scale 30.
      if ((ind = hatchStr.IndexOf("As")) != -1) {
        hatchPNGname = "Средней_прочности";
        hatchPNGscale = 40;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      else if ((ind = hatchStr.IndexOf("Ls")) != -1) {
        hatchPNGname = "Малопрочный";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      // This chain is separate from As/Ls, so an E3–E6 code overwrites an As/Ls choice. The shared
      // f and the single Add below mean at most one strength entry is added.
      if ((ind = hatchStr.IndexOf("E3")) != -1) {
        hatchPNGname = "Средней_прочности";
        hatchPNGscale = 40;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      else if ((ind = hatchStr.IndexOf("E4")) != -1) {
        hatchPNGname = "Малопрочный";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      else if ((ind = hatchStr.IndexOf("E5")) != -1) {
        hatchPNGname = "Малопрочный";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      else if ((ind = hatchStr.IndexOf("E6")) != -1) {
        hatchPNGname = "Малопрочный";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      // Adds the one strength entry, if any.
      if (f) {
        hatchData.name = hatchPNGname;
        hatchData.scale = hatchPNGscale;
        hatchList.Add(hatchData);
      }
      // From here, each admixture code (Sl, Sn, Pt, Sp) adds its own entry when present. IndexOf
      // finds only the first occurrence, so the scale comes from the braces after that occurrence.
      f = false;
      if ((ind = hatchStr.IndexOf("Sl")) != -1) {
        hatchPNGname = "Ил_примеси";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      if (f) {
        hatchData.name = hatchPNGname;
        hatchData.scale = hatchPNGscale;
        hatchList.Add(hatchData);
      }
      f = false;
      // Sand interlayers as an admixture use the same pattern and scale 3 as the Lp sand base.
      if ((ind = hatchStr.IndexOf("Sn")) != -1) {
        hatchPNGname = "Песок_прослои";
        hatchPNGscale = 3;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      if (f) {
        hatchData.name = hatchPNGname;
        hatchData.scale = hatchPNGscale;
        hatchList.Add(hatchData);
      }
      f = false;
      if ((ind = hatchStr.IndexOf("Pt")) != -1) {
        hatchPNGname = "Торф_примеси";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      if (f) {
        hatchData.name = hatchPNGname;
        hatchData.scale = hatchPNGscale;
        hatchList.Add(hatchData);
      }
      f = false;
      // The Sp admixture reuses the base Сапропель pattern.
      if ((ind = hatchStr.IndexOf("Sp")) != -1) {
        hatchPNGname = "Сапропель";
        hatchPNGscale = 20;
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
        f = true;
      }
      if (f) {
        hatchData.name = hatchPNGname;
        hatchData.scale = hatchPNGscale;
        hatchList.Add(hatchData);
      }
      // Only clay adds a Cs entry. For loam, Cs already changed the base pattern above.
      if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Глина") {
        f = false;
        if ((ind = hatchStr.IndexOf("Cs")) != -1) {
          hatchPNGname = "Супесь";
          hatchPNGscale = 20;
          try {
            if (hatchStr.Substring(ind + 2, 1) == "{") {
              int pp = hatchStr.IndexOf('}', ind + 3);
              if (pp > ind + 3)
                hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
            }
          } catch {
          }
          f = true;
        }
        if (f) {
          hatchData.name = hatchPNGname;
          hatchData.scale = hatchPNGscale;
          hatchList.Add(hatchData);
        }
      }
      f = false;
      // Coarse inclusion: the first code found in the order Rb, Gr, Pb, Gs, Db, Dt picks the
      // material. L25, L50 or L15 anywhere in the string then picks the pattern variant, checked
      // in that order. Without an L-code, f stays false and no entry is added.
      if ((ind = hatchStr.IndexOf("Rb")) != -1) {
        if (hatchStr.IndexOf("L25") != -1) {
          hatchPNGname = "Валуны25";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L50") != -1) {
          hatchPNGname = "Валуны50";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L15") != -1) {
          hatchPNGname = "Валуны15";
          hatchPNGscale = 20;
          f = true;
        }
        // The {scale} must follow the material code itself, e.g. "Rb{10}", not the L-code.
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
      }
      else if ((ind = hatchStr.IndexOf("Gr")) != -1) {
        if (hatchStr.IndexOf("L25") != -1) {
          hatchPNGname = "Гравий25";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L50") != -1) {
          hatchPNGname = "Гравий50";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L15") != -1) {
          hatchPNGname = "Гравий15";
          hatchPNGscale = 20;
          f = true;
        }
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
      }
      else if ((ind = hatchStr.IndexOf("Pb")) != -1) {
        if (hatchStr.IndexOf("L25") != -1) {
          hatchPNGname = "Галька25";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L50") != -1) {
          hatchPNGname = "Галька50";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L15") != -1) {
          hatchPNGname = "Галька15";
          hatchPNGscale = 20;
          f = true;
        }
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
      }
      else if ((ind = hatchStr.IndexOf("Gs")) != -1) {
        if (hatchStr.IndexOf("L25") != -1) {
          hatchPNGname = "Дресва25";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L50") != -1) {
          hatchPNGname = "Дресва50";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L15") != -1) {
          hatchPNGname = "Дресва15";
          hatchPNGscale = 20;
          f = true;
        }
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
      }
      else if ((ind = hatchStr.IndexOf("Db")) != -1) {
        if (hatchStr.IndexOf("L25") != -1) {
          hatchPNGname = "Обломки25";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L50") != -1) {
          hatchPNGname = "Обломки50";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L15") != -1) {
          hatchPNGname = "Обломки15";
          hatchPNGscale = 20;
          f = true;
        }
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
      }
      else if ((ind = hatchStr.IndexOf("Dt")) != -1) {
        if (hatchStr.IndexOf("L25") != -1) {
          hatchPNGname = "Щебень25";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L50") != -1) {
          hatchPNGname = "Щебень50";
          hatchPNGscale = 20;
          f = true;
        }
        else if (hatchStr.IndexOf("L15") != -1) {
          hatchPNGname = "Щебень15";
          hatchPNGscale = 20;
          f = true;
        }
        try {
          if (hatchStr.Substring(ind + 2, 1) == "{") {
            int pp = hatchStr.IndexOf('}', ind + 3);
            if (pp > ind + 3)
              hatchPNGscale = Convert.ToDouble(hatchStr.Substring(ind + 3, pp - ind - 3));
          }
        } catch {
        }
      }
      // Adds the single coarse-inclusion entry last, so it follows the base and every admixture in
      // the list.
      if (f) {
        hatchData.name = hatchPNGname;
        hatchData.scale = hatchPNGscale;
        hatchList.Add(hatchData);
      }
      // Set for any non-empty string, even when hatchList ended up empty because nothing matched.
      isHatch = true;
      return;
    }

    /// <summary>
    /// Switches hatch display: the menu check mark, the showHatch flag and the Hat column's width
    /// are changed together so they stay consistent.
    /// </summary>
    private void menu_sh_Click(object sender, EventArgs e)
    {
      if (menu_sh.Checked) {
        menu_sh.Checked = false;
        showHatch = false;
        // Width 0 hides the Hat column without removing it from the grid.
        c1FlexGrid1.Cols["Hat"].Width = 0;
      }
      else {
        menu_sh.Checked = true;
        showHatch = true;
        // Restores the column to a width of 60.
        c1FlexGrid1.Cols["Hat"].Width = 60;
      }
      // Redraws the grid so the new column width and showHatch take effect at once.
      c1FlexGrid1.Refresh();
    }
  }
}
