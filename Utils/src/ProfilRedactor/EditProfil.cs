/*
 * Keeps an ordered list of EditableVertex objects and converts it to and from a DataTable in two
 * layouts. VertexTable gives one column per vertex and one row per parameter index 0–17.
 * VertexTableRotate gives one row per vertex and one column per parameter, headed by the 18 names
 * in ParamNames.names. Both setters throw away the current list and rebuild it from the table they
 * are given. RowNames holds the captions, and ParamNames puts them in parameter order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ProfilRedactor
{
    public class EditProfil
    {
        /// <summary>
        /// Holds EditableVertex references in profile order; the indexer, VertexCount and both
        /// table properties all read this one list.
        /// </summary>
        private ArrayList vertexes = new ArrayList();

        public EditProfil() { }

        public EditProfil(ArrayList verts)
        {
            // A new list is built, so later changes to the caller's ArrayList don't reach this
            // one, though the vertex objects themselves are shared.
            vertexes = new ArrayList();
            vertexes.AddRange(verts);
        }

        public void	AddVertex(EditableVertex vert)
        {
            if (vertexes == null)
                vertexes = new ArrayList();
            vertexes.Add(vert);
        }

        /// <summary>
        /// Out-of-range reads give null instead of throwing. Writes replace an existing slot but
        /// append when the index is outside the list: with three vertices, this[5] = v stores v at
        /// index 3.
        /// </summary>
        public EditableVertex this[int index]
        {
            get
            {
                if (vertexes == null)
                    return null;
                if (index > -1 && index < vertexes.Count)
		    return (EditableVertex)vertexes[index];
                return null;
            }
            set
            {
                if (vertexes == null)
                {
                    vertexes = new ArrayList();
                    vertexes.Add(value);
                }
		if (index > -1 && index < vertexes.Count)
		    vertexes[index] = value;
                else
                    vertexes.Add(value);
            }
        }

        /// <summary>
        /// Gives -1 when the list is null, which makes the table loops below run zero times.
        /// </summary>
        public int VertexCount
        {
            get
            {
                if (vertexes == null)
                    return -1;
                return vertexes.Count;
            }
        }

	public DataTable VertexTable
	{
	    get
	    {
		DataTable table = new DataTable("Editable_Profil");
		// One column per vertex, so column i matches this[i].
		for (int i = 0; i < VertexCount; i++)
		{
		    string columnName = "Вершина " + i.ToString();
		    table.Columns.Add(columnName);
		}
		// Row i carries parameter i of every vertex; a vertex the indexer can't return leaves an
		// empty string in its cell.
		for (int i = 0; i < 18; i++)
		{
		    object[] row = new object[VertexCount];
		    for (int j = 0; j < VertexCount; j++)
		    {
			object value = "";
			EditableVertex ver = this[j];
			if (ver != null)
			    value = ver[i];
			row[j] = value;
		    }
		    table.BeginLoadData();
		    // The table has no primary key, so LoadDataRow always appends a new row, and true
		    // accepts the change at once.
		    table.LoadDataRow(row, true);
		    table.EndLoadData();
		}
		return table;
	    }
	    set
	    {
		DataTable table = value;
		vertexes = new ArrayList();
		// The table must have at least 18 rows: each column becomes one vertex, with its
		// parameters taken from rows 0–17 in order.
		for (int i = 0; i < table.Columns.Count; i++)
		{
                    EditableVertex vert = new EditableVertex();
		    for (int j = 0; j < 18; j++)
		    {
			vert[j] = table.Rows[j][i];
		    }
		    vertexes.Add(vert);
		}
	    }
	}

        public DataTable VertexTableRotate
        {
            get
            {
                DataTable table = new DataTable("Editable_Profil");
                // Column headers come from ParamNames.names, whose position j matches parameter
                // index j.
                for (int i = 0; i < 18; i++)
                {
                    string columnName = ParamNames.names[i];
                    table.Columns.Add(columnName);
                }
                // One row per vertex, the transposed form of VertexTable.
                for (int i = 0; i < VertexCount; i++)
                {
                    object[] row = new object[18];
                    for (int j = 0; j < 18; j++)
                    {
                        object value = "";
                        EditableVertex ver = this[i];
                        if (ver != null)
                            value = ver[j];
                        row[j] = value;
                    }
                    table.BeginLoadData();
                    table.LoadDataRow(row, true);
                    table.EndLoadData();
                }
                return table;
            }
            set
            {
                DataTable table = value;
                vertexes = new ArrayList();
                // Every row and every column, the chainage included, is read, so a table
                // produced by the getter round-trips.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    EditableVertex vert = new EditableVertex();
                    for (int j = 0; j < 18; j++)
                    {
                        vert[j] = table.Rows[i][j];
                    }
                    vertexes.Add(vert);
                }
            }
        }
    }

    public struct RowNames
    {
        public static string piket = "ПК вершины";
        public static string typeAngle = "Тип угла";
        public static string radius = "Радиус";
        public static string profilAngle = "Профильный угол";
        public static string planAngle = "Плановый угол";
        public static string ang3d = "3D угол";
        public static string bissector = "Биссектриса угла";
        public static string tangens1 = "Тангенс 1";
        public static string tangens2 = "Тангенс 2";
        public static string naklonNext = "Наклон после вершины";
        public static string fixNaklon = "Фиксация наклона";
        public static string distToNext = "Расст до след вершины";
        public static string straightDistToNext = "Прямой участок до след вершины";
        public static string horizDistToNext = "Расст гориз до след вершины";
        public static string vertDistToNext = "Расст верт до след вершины";
        public static string depthOfVertex = "Глубина вершины угла";
        public static string depthOfUpTube = "Глубина верха трубы";
        public static string altOfVertex = "Отметка вершины";
    }

    public struct ParamNames
    {
        /// <summary>
        /// Eighteen entries in the order of parameter indexes 0–17; both table layouts depend on
        /// this order and count.
        /// </summary>
        public static string[] names = new string[]{ RowNames.piket, RowNames.typeAngle, RowNames.radius,
                                               RowNames.profilAngle, RowNames.planAngle, RowNames.ang3d,
		                                       RowNames.bissector, RowNames.tangens1, RowNames.tangens2,
		                                       RowNames.naklonNext, RowNames.fixNaklon, RowNames.distToNext, RowNames.straightDistToNext,
		                                       RowNames.horizDistToNext, RowNames.vertDistToNext, RowNames.depthOfVertex, RowNames.depthOfUpTube,
		                                       RowNames.altOfVertex};
    }
}
