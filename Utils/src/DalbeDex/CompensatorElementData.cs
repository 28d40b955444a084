/*
 * Holds one named element as a list of Pier objects plus delta, tangens, a mid technical-platform
 * length and an auto flag. It copies to and from CompElementDataStruct, computes the element's
 * full length, and renders semicolon-separated table rows. Edits come in through ChangePierType
 * and ChangeZnachenie by pier index. AddPier and RemovePier raise Modyfy so subscribers can react
 * after the pier list changes.
 */
using System.Collections;


namespace DalbeDex
{
  public delegate void     ElementDataModyfyEventHandler();
  public delegate void     ElementHeaderModyfyEventHandler();      //изменение имени элемента_строка 0
  public delegate void     ElementModyfyEventHandler(CompensatorElementData obj);

  /// <summary>
  /// The constructor is protected, so instances come only from derived classes, which override the
  /// virtual members to change the row layout and editing rules.
  /// </summary>
  public class CompensatorElementData
  {
    //длина элемента
    protected double _fullLength;
    /// <summary>
    /// объект с которым связан(строповка с нитью)НОВОЕ
    /// </summary>
    private CompensatorElementData _linkedElement;
    protected string _element;
    protected double _tangens;
    protected double _delta;
    protected double _techLen;   //длина срединной тех.площадки
    protected bool _autoWork;
    /// <summary>
    /// Untyped list of Pier objects; reads go through the indexer, which casts back to Pier.
    /// </summary>
    protected ArrayList _piers = new ArrayList();
    /// <summary>
    /// Номер первой строки данных элемента в таблице
    /// </summary>
    private int _row = -1;

    protected CompensatorElementData(string elementName)
    {
      _element  = elementName;
    }
    /// <summary>
    /// Each pier's type and span are copied in order. The second tangens/delta pair and both otvod
    /// fields are always zero here, and elementShow is always true. fullLength comes from
    /// FullLength(), so in manual mode it is the computed sum, not the stored field.
    /// </summary>
    public virtual CompElementDataStruct GetElementDataStruct()
    {
      CompElementDataStruct res = new CompElementDataStruct();
      int n = _piers.Count;
      res.piersData = new PierWithProlet[n];
      for (int i = 0; i < n; i++)
      {
        res.piersData[i].oporaType = this[i].TypeOfPier.Type;
        res.piersData[i].prolet = this[i].Prolet;
      }
      res.delta      = _delta;
      res.tangens    = _tangens;
      res.delta2     = 0.0;
      res.tangens2   = 0.0;
      res.fullLength = FullLength();
      res.techLen    = _techLen;
      res.autoArange = Auto;
      res.otvodOsnov = 0.0;
      res.otvodSpinka = 0.0;
      res.elementShow = true;
      return res;
    }
    /// <summary>
    /// Replaces the whole pier list and the scalar values, but leaves the auto flag as it is.
    /// </summary>
    public virtual void SetElementDataStruct(CompElementDataStruct elemStruct)
    {
      int n = elemStruct.piersData.Length;
      _piers = new ArrayList();
      for (int j = 0; j < n; j++)
      {
        // The last pier always gets span 0 whatever the struct holds: spans 20, 25, 30 are stored
        // as 20, 25, 0.
        if (j == n - 1)
        {
          Pier pier = new Pier(elemStruct.piersData[j].oporaType, 0);
          _piers.Add(pier);
        }
        else
        {
          Pier pier = new Pier(elemStruct.piersData[j].oporaType, elemStruct.piersData[j].prolet);
          _piers.Add(pier);
        }
      }
      _delta    = elemStruct.delta;
      _tangens  = elemStruct.tangens;
      _techLen  = elemStruct.techLen;
      _fullLength = elemStruct.fullLength;
    }
    //Событие вызывающееся при добавлении\удалении опоры(после)
    public event ElementDataModyfyEventHandler Modyfy;
    public event ElementHeaderModyfyEventHandler ModyfyHeader;   //шапка
    public event ElementModyfyEventHandler ModyfyBranch;
    protected void OnModyfy()
    {
      if (Modyfy != null)
      {
        Modyfy();
      }
    }
    protected void OnModyfyHeader()
    {
      if (ModyfyHeader != null)
      {
        ModyfyHeader();
      }
    }
    protected void OnModyfyBranch(CompensatorElementData obj)
    {
      if (ModyfyBranch!=null)
      {
        ModyfyBranch(obj);
      }
    }
    /// <summary>
    /// Имя элемента
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      return _element;
    }

    public CompensatorElementData LinkedElement
    {
      get
      {
        return _linkedElement;
      }
      set
      {
        _linkedElement = value;
      }
    }
    /// <summary>
    /// Get returns null for any index outside the list. Set replaces an existing pier, appends when
    /// index equals Count, and otherwise does nothing.
    /// </summary>
    public Pier this[int index]
    {
      get
      {
        if (index > -1 && index < _piers.Count)
        {
          return (Pier)_piers[index];
        }
        return null;
      }
      set
      {
        if (index > -1 && index < _piers.Count)
        {
          _piers[index] = value;
        }
        else
          if (index == this._piers.Count)
            _piers.Add(value);
      }
    }
    public string Element
    {
      get
      {
        return _element;
      }
    }
    /// <summary>
    /// Строка на которой записаны данные элемента в таблицу
    /// </summary>
    public int ShowAtRow
    {
      get
      {
        return _row;
      }
      set
      {
        _row = value;
      }
    }
    public bool Auto
    {
      get
      {
        return _autoWork;
      }
      set
      {
        _autoWork = value;
      }
    }
    public string ArrangeMethod()
    {
      if (_autoWork)
      {
        return "(Авто)";
      }
      else
      {
        return "(Ручн)";
      }
    }
    public virtual string GetHeader()
    {
      // With auto on and length 12.5 this gives the name followed by ", м:  (Авто);12.50".
      return _element + ", м:  " + this.ArrangeMethod() + ";" + FullLength().ToString("F2");
    }
    public int Count
    {
      get
      {
        return _piers.Count;
      }
    }
    /// <summary>
    /// Four rows beyond the piers: a header row, one row at Count + 1 that GetTable here leaves
    /// null, then the delta row and the tangens row.
    /// </summary>
    public virtual int RowsCount()
    {
      return this.Count + 4;//исходный+1
    }

    public virtual void SetFullLength(double val)
    {
    }
    /// <summary>
    /// Auto mode returns the stored length. Manual mode adds tangens only if positive, delta
    /// always, half of techLen only if positive, and every pier span. For example, tangens 2, delta
    /// 1.5, techLen 4 and spans 20 and 0 give 2 + 1.5 + 2 + 20 = 25.5.
    /// </summary>
    public virtual double FullLength()
    {
      if (_autoWork)
      {
        return _fullLength;
      }
      else
      {
        double sum = 0.0;
        if (_tangens > 0)
        {
          sum += _tangens;
        }
        sum += _delta;
        if (_techLen > 0)
        {
          sum += _techLen / 2;
        }
        for (int i = 0; i < _piers.Count; i++)
        {
          Pier ps = this[i];
          if (ps != null)
          {
            sum += ps.Prolet;
          }
        }
        return sum;
      }
    }
    public virtual string[] GetTable()
    {
      string[] ret = new string[RowsCount()];
      // Unlike GetHeader, this header row omits the arrange-method text.
      string col0 = _element + ", м:;" + this.FullLength().ToString("F2");
      ret[0] = col0;
      for (int i = 0; i < this.Count; i++)
      {
        // A null pier still yields a two-column row, so the table keeps its shape.
        string col = " ; ";
        Pier p = this[i];
        if (p != null)
        {
          col = p.ToString();
        }
        ret[i + 1] = col;
      }
      ret[RowsCount() - 2] = "До тех. площадки опоры, м:;" + _delta.ToString("F2");
      ret[RowsCount() - 1] = "Тангенс, м:;" + _tangens.ToString("F2");
      return ret;

    }

    /// <summary>
    /// Добавление опоры в кабель в конец
    /// </summary>
    public void AddPier()
    {
      _piers.Add(new Pier(1, 15));
      OnModyfy();
    }
    public virtual void RemovePier(int index)
    {
      OnModyfy();
    }

    public virtual void InsertPierAfter(int index, double defProlet)
    {
    }

    /// <summary>
    /// Out-of-range indexes are ignored, so this[index] is never null on the next line.
    /// </summary>
    public virtual void ChangePierType(int index, string pierType)
    {
      if (index < 0 || index >= Count)
      {
        return;
      }
      this[index].TypeOfPier = new PierType(pierType);
    }

    /// <summary>
    /// The index counts piers, not table rows: 0 to Count - 1 sets a pier's span, Count sets delta
    /// and Count + 1 sets tangens. With 3 piers, index 3 sets delta and index 4 sets tangens.
    /// Unlike ChangePierType, neither method raises an event.
    /// </summary>
    public virtual void ChangeZnachenie(int index, double znachenie)
    {
      if (index < 0)
      {
        return;
      }
      if (index >= Count)
      {
        if (index == Count)
        {
          _delta = znachenie;
          return;
        }
        if (index == Count + 1)
        {
          _tangens = znachenie;
          return;
        }
      }
      this[index].Prolet = znachenie;
    }
    public virtual bool IsPier(int indexRow)
    {
      return true;
    }
    public virtual bool CanEditValue(int indexRow)
    {
      return true;
    }
  }
}
