/*
 * Integer codes for soil attributes, one enum per attribute; some start at 0, others at 1, and
 * VLAGNOST_VALUES steps by 3.
 */
namespace GridForms
{
    // Коды признаков грунта старого формата (значения - по комментариям разбора в GruntLibrary).
    public enum CONSIST_VALUES { CCV_HARD = 0, CCV_SEMIHARD = 1, CCV_TGPLASTIC = 2, CCV_PLASTIC = 3, CCV_SOFTPLASTIC = 4, CCV_TKPLASTIC = 5, CCV_LIQUID = 6 }
    public enum PROCHNOST_VALUES { CPV_STRAIGHT = 1, CPV_ASLANT = 2, CPV_LSLANT = 3 }
    public enum VLAGNOST_VALUES { CVV_HUM = 0, CVV_WATER = 3, CVV_FEM = 6 }
    /// <summary>
    /// Two named sets share values here and in GRSOSTAV_VALUES (CCV_ONE and CCV_L15 are both 0), so
    /// a stored number alone does not show which set it came from.
    /// </summary>
    public enum COL_VALUES { CCV_ONE = 0, CCV_TWO = 1, CCV_THREE = 2, CCV_FOUR = 3, CCV_FIVE = 4, CCV_SIX = 5, CCV_SEVEN = 6, CCV_L15 = 0, CCV_L25 = 1, CCV_L50 = 2 }
    public enum GRSOSTAV_VALUES { CGV_ONE = 0, CGV_TWO = 1, CGV_THREE = 2, CGV_LP = 0, CGV_AV = 1, CGV_GT = 2, CGV_GV = 3 }
    public enum PROSLOI_VALUES { CPV_ONE = 1, CPV_TWO = 2 }
    public enum PRIMESI_VALUES { CPV_ONE = 1, CPV_TWO = 2 }
    public enum INCLUSION_VALUES { CIV_ONE = 1, CIV_TWO = 2, CIV_THREE = 3, CIV_FOUR = 4, CIV_FIVE = 5, CIV_SIX = 6 }
}
