/*
 * Holds one record as a plain mutable object with two string properties and nine double
 * properties. Each property is a get/set pair over its own private backing field, with no checks
 * or conversion.
 */
namespace AlterData
{
    public class Group
    {
       /// <summary>
       /// The string fields read as null and the double fields as 0 until they are set, so an unset
       /// number looks the same as a stored zero.
       /// </summary>
       private string _Cname;
       private double _sosoNum;
       private double _ZHL;
       private double _PcjNum;
       private double _GcjNum;
       private double _DcjNum;
       private double _DGL;
       private double _bbNum;
       private double _JZD;
       private string _YXLM;
       private double _SCZD;

       public string Cname
       {
            // The setters accept any value, including null, NaN or negative numbers, because
            // nothing here limits ranges.
            get { return _Cname; }
            set { _Cname = value; }
       }
       public double sosoNum
       {
           get { return _sosoNum; }
           set { _sosoNum = value; }
       }
       public double ZHL
       {
           get { return _ZHL; }
           set { _ZHL = value; }
       }
       public double PcjNum
       {
           get { return _PcjNum; }
           set { _PcjNum = value; }
       }
       public double GcjNum
       {
           get { return _GcjNum; }
           set { _GcjNum = value; }
       }
       public double DcjNum
       {
           get { return _DcjNum; }
           set { _DcjNum = value; }
       }
       public double DGL
       {
           get { return _DGL; }
           set { _DGL = value; }
       }
       public double bbNum
       {
           get { return _bbNum; }
           set { _bbNum = value; }
       }
       public double JZD
       {
           get { return _JZD; }
           set { _JZD = value; }
       }
       /// <summary>
       /// Like Cname, this property is null until a value is assigned.
       /// </summary>
       public string YXLM
       {
           get { return _YXLM; }
           set { _YXLM = value; }
       }
       public double SCZD
       {
           get { return _SCZD; }
           set { _SCZD = value; }
       }

    }
}
