using System;
using System.Collections.Generic;
using Teigha.DatabaseServices;

namespace GeoDataBase
{
  /// <summary>
  /// Класс для управления записью Xrecord
  /// </summary>
  public class DataRecord
  {
    private Xrecord xRecord;
    private string stringData;

    /// <summary>
    /// Конструктор класса DataRecord
    /// </summary>
    public DataRecord()
    {
      StringData = "";
      XRecord = null;

      clear();
    }

    /// <summary>
    /// Объект класса Xrecord
    /// </summary>
    public Xrecord XRecord { get { return xRecord; } set { xRecord = value; } }
    /// <summary>
    /// Свойство, которое содержит контекст
    /// </summary>
    public string StringData { get { return stringData; } set { stringData = value; } }

    /// <summary>
    /// Метод, который очищает свойство StringData
    /// </summary>
    public void clear()
    {
      StringData = "";
    }

    /// <summary>
    /// Метод, который создает новый объект Xrecord
    /// </summary>
    /// <returns></returns>
    public Xrecord create()
    {
      // Returns the record already held instead of making a new one, so create after open gives
      // back the opened record.
      if (XRecord == null)
        XRecord = new Xrecord();

      return XRecord;
    }

    /// <summary>
    /// Метод, который открывает объект Xrecord
    /// </summary>
    /// <param name="xR">Ссылка на объект Xrecord</param>
    /// <returns>Истина в случае успешного выполнения</returns>
    public bool open(ref Xrecord xR)
    {
      if (xR == null)
        return false;

      // An already held record is kept and xR is ignored, yet the method still returns true.
      if (XRecord == null)
        XRecord = xR;

      return true;
    }

    /// <summary>
    /// Метод, который закрывает объект Xrecord
    /// </summary>
    public void close()
    {
      if (XRecord != null)
      {
        XRecord.Close();
        // Cleared after closing so that a later create makes a fresh Xrecord.
        XRecord = null;
      }

      return;
    }

    /// <summary>
    /// Метод, который считывает данные из объекта XRecord и формирует свойство StringData
    /// </summary>
    /// <returns>Истина в случае успешного выполнения</returns>
    public bool readXrecord()
    {
      // Cleared first so that repeated reads do not append to the previous text.
      clear();

      ResultBufferEnumerator enumerator = XRecord.Data.GetEnumerator();

      // A record with no entries returns false and leaves StringData empty.
      if (!enumerator.MoveNext())
        return false;

      do
      {
        TypedValue typeValue = enumerator.Current;
        // Any entry that is not Text stops the read with false. StringData then keeps only the
        // entries joined before it.
        if (typeValue.TypeCode != (Int16)DxfCode.Text)
          return false;

        StringData += (string)typeValue.Value;

      } while (enumerator.MoveNext());

      return true;
    }

    /// <summary>
    /// Метод, который записывает в объект XRecord значения из свойства StringData
    /// </summary>
    /// <returns>Истина в случае успешного выполнения</returns>
    public bool writeXrecord()
    {
      ResultBuffer rb = new ResultBuffer();

      // Strings longer than 16000 characters are split into consecutive Text entries of at most
      // 16000 characters each, so 40000 characters become entries of 16000, 16000 and 8000.
      // readXrecord joins them back in order.
      if (StringData.Length > 16000)
      {
        // создать 16000 разбивки

        string restData = StringData;
        int i = StringData.Length / 16000;

        do
        {
          if (restData.Length <= 16000)
          {
            TypedValue tv = new TypedValue((Int16)DxfCode.Text, restData);
            rb.Add(tv);
            break;
          }

          string curData = restData.Substring(0, 16000);
          restData = restData.Substring(16000);

          TypedValue tvv = new TypedValue((Int16)DxfCode.Text, curData);
          rb.Add(tvv);

        } while (true);
      }
      else
      {
        // An empty StringData still writes one Text entry holding an empty string, so a later
        // readXrecord returns true rather than false.
        TypedValue tv = new TypedValue((Int16)DxfCode.Text, StringData);
        rb.Add(tv);
      }

      // Replaces all existing data of the record. XRecord must already be set through create or
      // open, otherwise this throws.
      XRecord.Data = rb;

      return true;
    }

  }

  /// <summary>
  /// Базовый класс для работы с внешним словарем
  /// </summary>
  public class ExtDict
  {
    private DataRecord xRecord;
    private DBDictionary dict;
    private string name = "";
    private Transaction transaction = null;
    private bool isExtTransaction = false;
    private Transaction ownTransaction = null;

    /// <summary>
    /// Конструктор класса ExtDict
    /// </summary>
    public ExtDict()
    {
      XRecord = new DataRecord();
      Dict = null;
    }

    /// <summary>
    /// Объект XRecord
    /// </summary>
    public DataRecord XRecord { get { return xRecord; } set { xRecord = value; } }
    /// <summary>
    /// Объект Dict с типом DBDictionary
    /// </summary>
    public DBDictionary Dict { get { return dict; } set { dict = value; } }
    /// <summary>
    /// Свойство, определяющее полное имя словаря
    /// </summary>
    public string Name { get { return name; } set { name = value; } }
    /// <summary>
    /// Транзакция
    /// </summary>
    public Transaction Trans { get { return transaction; } set { transaction = value; } }
    /// <summary>
    /// Говорит о том, что транзакция является внешней для этого класса
    /// </summary>
    public bool IsExtTransaction { get { return isExtTransaction; } set { isExtTransaction = value; } }

    /// <summary>
    /// Метод, который стартует транзакцию
    /// </summary>
    /// <returns>Истина в случае успешного выполнения</returns>
    public bool startTransaction()
    {
      try
      {
        // A transaction set from outside, or the document's top transaction, is reused and marked
        // external. Only a transaction started here is later committed by endTransaction.
        if (Trans == null)
        {
          // нет транзакции, создадим свою
          Database db=HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
          Trans = db.TransactionManager.TopTransaction;
          if (Trans == null)
          {
            // нет транзакции, создадим свою
            Trans = db.TransactionManager.StartTransaction();
            ownTransaction = Trans;
            IsExtTransaction = false;
          }
          else
            IsExtTransaction = true;
        }
        else
          IsExtTransaction = Trans != ownTransaction;

        return true;
      }
      catch
      {
        Trans = null;
        IsExtTransaction = false;
        return false;
      }
    }

    /// <summary>
    /// Метод, который заканчивает транзакцию
    /// </summary>
    /// <returns>Истина в случае успешного выполнения</returns>
    public bool endTransaction()
    {
      try
      {
        // External transactions are left to their owner. When no transaction was ever started,
        // Trans is null, the call throws and the method returns false.
        if (!IsExtTransaction)
        {
          Trans.Commit();
          Trans.Dispose();
          Trans = null;
        }

        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Метод, который открывает запись Name в словаре именованных объектов чертежа
    /// </summary>
    /// <param name="db">База данных чертежа</param>
    /// <returns>Истина в случае успешного выполнения; ложь, если записи нет</returns>
    public bool open(ref Database db)
    {
      if (!startTransaction())
        return false;

      try
      {
        Dict = (DBDictionary)Trans.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForWrite);
        if (Dict.Contains(Name))
        {
          Xrecord xR = Trans.GetObject(Dict.GetAt(Name), OpenMode.ForWrite) as Xrecord;
          if (XRecord.open(ref xR))
            return true;
        }
      }
      catch
      {
      }

      close();
      return false;
    }

    /// <summary>
    /// Метод, который создает запись Name в словаре именованных объектов чертежа
    /// </summary>
    /// <param name="db">База данных чертежа</param>
    /// <returns>Словарь, в котором создана запись, или null</returns>
    public DBDictionary create(ref Database db)
    {
      if (!startTransaction())
        return null;

      try
      {
        Dict = (DBDictionary)Trans.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForWrite);
        Xrecord xR = XRecord.create();
        Dict.SetAt(Name, xR);
        Trans.AddNewlyCreatedDBObject(xR, true);
        return Dict;
      }
      catch
      {
        close();
        return null;
      }
    }

    /// <summary>
    /// Метод, который закрывает объект Dict
    /// </summary>
    /// <returns>Истина в случае успешного выполнения</returns>
    public bool close()
    {
      // The transaction is ended in both branches. The return value only tells whether a
      // dictionary was held.
      if (Dict != null)
      {
        endTransaction();
        Dict = null;
        return true;
      }
      else
      {
        endTransaction();
        return false;
      }
    }

    /// <summary>
    /// Метод, который устанавливает значение свойства Name
    /// </summary>
    /// <param name="name_v">Новое значение</param>
    /// <returns></returns>
    public bool setName(string name_v)
    {
      string newName = name_v;

      // Surrounding spaces are removed, and a name that is empty after trimming is rejected with
      // false. A null argument throws here.
      newName = newName.Trim();

      if (newName.Length > 0)
      {
        // The same name returns true without touching the dictionary.
        if (Name != newName)
        {
          string prevName = Name;
          Name = newName;
          if (Dict != null)
            Dict.SetName(prevName, Name);
        }

        return true;
      }
      else
        return false;
    }

    /// <summary>
    /// Метод, который возвращает значение свойства Name
    /// </summary>
    /// <returns>Значение свойства Name</returns>
    public string getName()
    {
      return Name;
    }

    /// <summary>
    /// Метод, который возвращает значение свойства XRecord
    /// </summary>
    /// <returns>Значение свойства XRecord</returns>
    public DataRecord getXRecord()
    {
      return XRecord;
    }
  }

  /// <summary>
  /// Шаблон описания списка РГЭ в xрекорд
  /// </summary>
  public class RGEList
  {
    public List<RGE> RgeList;

    public RGEList()
    {
      RgeList = new List<RGE>();
    }
  }

  /// <summary>
  /// Шаблон описания в xрекорд данных о РГЭ и его СГГ
  /// </summary>
  public class RGE
  {
    public string KrNaimen;
    public string FullOp;
    public string IGRnumber;
    public string GeoIndex;
    public string GeoIndexOp;
    public string Hatch;
    public string Cons;
    public SGG sgg;
    public bool? Pods;
    public string Prim;

    public RGE()
    {

    }

    public RGE(RGE rge)
    {
      KrNaimen = rge.KrNaimen;
      FullOp = rge.FullOp;
      IGRnumber = rge.IGRnumber;
      GeoIndex = rge.GeoIndex;
      GeoIndexOp = rge.GeoIndexOp;
      Hatch = rge.Hatch;
      Cons = rge.Cons;
      // SGG is copied rather than shared, so editing the copy's group does not change the
      // original. The other fields are strings.
      if (rge.sgg != null)
        sgg = new SGG(rge.sgg);
      Pods = rge.Pods;
      Prim = rge.Prim;
    }
    public void Clear()
    {
      KrNaimen = "";
      FullOp = "";
      IGRnumber = "";
      GeoIndex = "";
      GeoIndexOp = "";
      Hatch = "";
      Cons = "";
      sgg = null;
      // Clear sets Pods to false, not null, so a cleared element reads as an explicit no.
      Pods = false;
      Prim = "";
    }
  }


  /// <summary>
  /// Список СГГ для сохранения в XRecord
  /// </summary>
  public class SGGlist
  {
    public List<SGG> SggList;

    public SGGlist()
    {
      SggList = new List<SGG>();
    }

    /// <summary>
    /// Метод, который находит СГГ по его шифру
    /// </summary>
    /// <param name="strGroup"></param>
    /// <returns></returns>
    public SGG FindAtSG(string strGroup)
    {
      foreach (SGG s in SggList)
      {
        // Comparison is exact and case-sensitive, and the first match wins when codes repeat. An
        // entry with a null StrGroup throws here.
        if (s.StrGroup.Equals(strGroup))
          return s;
      }

      return null;
    }

    /// <summary>
    /// Метод, который находит СГГ по его имени
    /// </summary>
    /// <param name="naimen"></param>
    /// <returns></returns>
    public SGG FindAtNaimen(string naimen)
    {
      foreach (SGG s in SggList)
      {
        // Exact, case-sensitive match on the name; the first match wins, and an entry with a null
        // Naimen throws.
        if (s.Naimen.Equals(naimen))
          return s;
      }

      return null;
    }
  }

  public class SGG
  {
    public string StrGroup;           // Структурно-геологическая группа
    public string Naimen;             // Наименование СГГ
    public string Description;        // Описание
    public string Density;            // Плотность
    public string OneScoopDevelop;    // Одноковшой экскаватор
    public string TrZepDevelop;       // Траншеекопатели по типу цепной боковой фрезы
    public string TrRotDevelop;       // Траншеекопатели роторного типа
    public string ScrepDevelop;       // Скреперы
    public string BuldDevelop;        // Бульдозеры
    public string GreidDevelop;       // Грейдеры
    public string GrElevDevelop;      // Грейдер-элеваторы
    public string KranDevelop;        // Краны-экскаваторы
    public string HandDevelop;        // Ручная разработка
    public string KlinDevelop;        // Клин, грузоподъемные кран, кувалда до 10 кг
    public string ProrDevelop;        // Прорезка узких траншей или траншей с пологими откосами 1:2.5 и положе
    public string Prim;               // Примечание

    public SGG()
    {

    }

    public SGG(SGG sgg)
    {
      StrGroup = sgg.StrGroup;
      Naimen = sgg.Naimen;
      Description = sgg.Description;
      Density = sgg.Density;
      OneScoopDevelop = sgg.OneScoopDevelop;
      TrZepDevelop = sgg.TrZepDevelop;
      TrRotDevelop = sgg.TrRotDevelop;
      ScrepDevelop = sgg.ScrepDevelop;
      BuldDevelop = sgg.BuldDevelop;
      GreidDevelop = sgg.GreidDevelop;
      GrElevDevelop = sgg.GrElevDevelop;
      KranDevelop = sgg.KranDevelop;
      HandDevelop = sgg.HandDevelop;
      KlinDevelop = sgg.KlinDevelop;
      ProrDevelop = sgg.ProrDevelop;
      Prim = sgg.Prim;
    }
    public void Clear()
    {
      StrGroup = "";
      Naimen = "";
      Description = "";
      Density = "";
      OneScoopDevelop = "";
      TrZepDevelop = "";
      TrRotDevelop = "";
      ScrepDevelop = "";
      BuldDevelop = "";
      GreidDevelop = "";
      GrElevDevelop = "";
      KranDevelop = "";
      HandDevelop = "";
      KlinDevelop = "";
      ProrDevelop = "";
      Prim = "";
    }
  }

  /// <summary>
  /// Классификатор грунтов
  /// </summary>
  public class GrCodelist
  {
    public List<GrCode> grCodeList;

    public GrCodelist()
    {
      grCodeList = new List<GrCode>();
    }

    public int? FindAtGround(string gr)
    {
      foreach (GrCode gr1 in grCodeList)
      {
        // Returns the code of the first match, which may itself be null, and null when nothing
        // matches. An entry with a null Ground throws.
        if (gr1.Ground.Equals(gr))
          return gr1.Code;
      }

      return null;
    }

    public string FindAtCode(int code)
    {
      foreach (GrCode gr1 in grCodeList)
      {
        // Entries without a code are skipped.
        if (gr1.Code!=null)
          if(gr1.Code.Value==code)
          return gr1.Ground;
      }

      // Returns an empty string rather than null when no code matches.
      return "";
    }
  }

  public class GrCode
  {
    public string Ground;    // Наименование группы грунта
    public int? Code;        // Код группы грунта

    public GrCode()
    {

    }
    public void Clear()
    {
      Ground = "";
      Code = null;
    }
  }

  /// <summary>
  /// Шаблон описания списка РГЭ в xрекорд
  /// </summary>
  public class TmpRGEList
  {
    public List<RGE> RgeList;

    public TmpRGEList()
    {
      RgeList = new List<RGE>();
    }
  }

  }
