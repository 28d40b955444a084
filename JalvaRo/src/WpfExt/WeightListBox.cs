/*
 * Combo box of lineweight choices: four special entries (-99 current, -1 by layer, -2 by block, -3
 * default) followed by weights in hundredths of a millimetre, as the labels show (25 is "0.25мм").
 * WeightDataList is filled in the same order as the combo rows, so row i always stands for
 * WeightDataList[i]. WeightIndex reads the weight of the selected row and, when set, selects the
 * row holding that weight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;

namespace WpfExt {
public class WeightListBox : System.Windows.Controls.ComboBox {
    struct WeightData {
        public int weight;
        public string remark;
        public WeightData(int Weight, string Remark) {
            weight = Weight;
            remark = Remark;
        }
    }
    public WeightListBox() {
        AddWeightData();
    }
    private void AddWeightData() {
        MinWidth = 60;
        VerticalAlignment = System.Windows.VerticalAlignment.Center;
        Margin = new Thickness(3);
        Padding = new Thickness(4, 3, 4, 3);
        VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
        // The field initializer runs before the constructor body, so the list already exists here.
        if(WeightDataList == null) return;
        WeightDataList.Add(new WeightData(-99, "Текущая"));
        WeightDataList.Add(new WeightData(-1, "По слою"));
        WeightDataList.Add(new WeightData(-2, "По блоку"));
        WeightDataList.Add(new WeightData(-3, "По умолчанию"));
        WeightDataList.Add(new WeightData(0, "0.00мм"));
        WeightDataList.Add(new WeightData(5, "0.05мм"));
        WeightDataList.Add(new WeightData(9, "0.09мм"));
        WeightDataList.Add(new WeightData(13, "0.13мм"));
        WeightDataList.Add(new WeightData(15, "0.15мм"));
        WeightDataList.Add(new WeightData(18, "0.18мм"));
        WeightDataList.Add(new WeightData(20, "0.20мм"));
        WeightDataList.Add(new WeightData(25, "0.25мм"));
        WeightDataList.Add(new WeightData(30, "0.30мм"));
        WeightDataList.Add(new WeightData(35, "0.35мм"));
        WeightDataList.Add(new WeightData(40, "0.40мм"));
        WeightDataList.Add(new WeightData(50, "0.50мм"));
        WeightDataList.Add(new WeightData(53, "0.53мм"));
        WeightDataList.Add(new WeightData(60, "0.60мм"));
        WeightDataList.Add(new WeightData(70, "0.70мм"));
        WeightDataList.Add(new WeightData(80, "0.80мм"));
        WeightDataList.Add(new WeightData(90, "0.90мм"));
        WeightDataList.Add(new WeightData(100, "1.00мм"));
        WeightDataList.Add(new WeightData(106, "1.06мм"));
        WeightDataList.Add(new WeightData(120, "1.20мм"));
        WeightDataList.Add(new WeightData(140, "1.40мм"));
        WeightDataList.Add(new WeightData(158, "1.58мм"));
        WeightDataList.Add(new WeightData(200, "2.00мм"));
        WeightDataList.Add(new WeightData(211, "2.11мм"));
        // Rows are added in list order, which is the index match that WeightIndex relies on.
        foreach(WeightData wd in WeightDataList) WpfUtils.AddWeight(this, wd.weight, wd.remark);
        // Selects row 0, "Текущая".
        if(Items.Count > 0) WeightIndex = -99;
    }
    private List<WeightData> WeightDataList = new List<WeightData>();
    public int WeightIndex {
        get {
            int ind = SelectedIndex;
            // With no selection SelectedIndex is -1, and that reads back as -99, the same value as
            // "Текущая".
            if(WeightDataList == null || ind < 0 || ind >= WeightDataList.Count) return -99;
            return WeightDataList[ind].weight;
        }
        set {
            // Does nothing unless the rows and the list have the same length of at least 5.
            if(WeightDataList == null || Items.Count != WeightDataList.Count
                || Items.Count < 5) return;
            for(int i = 0; i < WeightDataList.Count; i++) {
                // Setting 25 selects row 11; a value that is not in the list leaves the current
                // selection as it was.
                if(WeightDataList[i].weight == value) {
                    SelectedIndex = i;
                    break;
                }
            }
        }
    }
}
}
