/*
 * Wraps a backend service gateway and builds an HL7 version 2.7 order message for a blood request.
 * Each data method hands its DTO to GetOutPutDataFromService.GetSelectObject under a fixed service
 * code. The void methods ignore what comes back. The list methods cast the result to ArrayList and
 * turn a null result into an empty list. ToDataTable<T> can then flatten such a list into a
 * DataTable by reflecting over T's public properties. Blood_Form_Send_BIS reads the patient DTO
 * and SystemUtil settings, appends segments in a fixed order to one StringBuilder, and catches
 * every exception itself.
 */
using com.obvivio.his.model.extdto;
using com.obvivio.his.model.emr.ext;
using System;
using System.Collections;
using System.Text;
using System.Data;
using Com.Obvivio.PubSystem.Common.Util;
using Com.Obvivio.PubSystem.Common.Sevicetransfer;
using Com.Obvivio.PubSystem.Common.Exceptions;
namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// Declared with no access modifier, so as a top-level type it is internal to its assembly. It
    /// holds no fields, so one instance can serve any number of calls in any order.
    /// </summary>
    class BloodApplyHandler
    {
        /// <summary>
        /// 输血申请
        /// </summary>
        /// <param name="dto">dto</param>
        public void bloodApplyOperate(Xk_sxsq00ExtDTO dto)
        {
            // The try only passes exceptions through. A ServiceException and any other exception
            // both leave this method as the same object, so callers must handle failures of the
            // service call themselves.
            try
            {
                // Sends the DTO under service code OE_BACK_SXSQ_00001 and drops the return value.
                // The caller learns nothing beyond whether an exception was thrown.
                GetOutPutDataFromService.GetSelectObject("OE_BACK_SXSQ_00001", dto);

            }
            catch (ServiceException e)
            {

                // ServiceException must be caught before the general Exception below. C# rejects a
                // catch clause that an earlier clause already covers, so swapping the two would
                // not compile.
                throw e;
            }
            catch (Exception e)
            {
                // Every other failure, for example one raised inside the gateway, is rethrown
                // unchanged as well.
                throw e;

            }
        }
        /// <summary>
        /// 输血申请列表
        /// </summary>
        /// <param name="dto">dto</param>
        public ArrayList getBloodApplyList(Xk_sxsq00ExtDTO dto)
        {
            // Same pass-through error handling as bloodApplyOperate, so an empty list always means
            // the service answered, never that it failed.
            try
            {
                // Code OE_BACK_SXSQ_00002 is the list call that uses the same DTO type as
                // bloodApplyOperate.
                object retObj = GetOutPutDataFromService.GetSelectObject("OE_BACK_SXSQ_00002", dto);
                // A null reply is treated as no rows, so callers can iterate the result without a
                // null check.
                if (retObj != null)
                {
                    // This is a direct cast. If the gateway returns any object that is not an
                    // ArrayList, an InvalidCastException is thrown and leaves through the general
                    // catch below.
                    return ((ArrayList)retObj);
                }
                else
                {
                    // A fresh empty list is created on each call, so a caller that adds to it
                    // cannot affect later calls.
                    return new ArrayList();
                }
            }
            catch (ServiceException e)
            {

                throw e;
            }
            catch (Exception e)
            {
                throw e;

            }
        }

        /// <summary>
        /// 输血患者管理
        /// </summary>
        /// <param name="dto">dto</param>
        public void bloodPatientOperate(Xk_brxx00ExtDTO dto)
        {
            try
            {
                // Same shape as bloodApplyOperate, with code OE_BACK_SXSQ_00003 and an
                // Xk_brxx00ExtDTO; the gateway's return value is discarded.
                GetOutPutDataFromService.GetSelectObject("OE_BACK_SXSQ_00003", dto);

            }
            catch (ServiceException e)
            {

                throw e;
            }
            catch (Exception e)
            {
                throw e;

            }
        }
        /// <summary>
        /// 输血患者管理列表
        /// </summary>
        /// <param name="dto">dto</param>
        public ArrayList getBloodPatientList(Xk_brxx00ExtDTO dto)
        {
            try
            {
                // Code OE_BACK_SXSQ_00004 is the list call for the same DTO type as
                // bloodPatientOperate.
                object retObj = GetOutPutDataFromService.GetSelectObject("OE_BACK_SXSQ_00004", dto);
                // Null becomes an empty ArrayList, which keeps the never-null result shared by
                // every list method in this class.
                if (retObj != null)
                {
                    return ((ArrayList)retObj);
                }
                else
                {
                    return new ArrayList();
                }
            }
            catch (ServiceException e)
            {

                // Rethrown as is, like the other wrappers, so a service fault reaches the caller
                // with its original type.
                throw e;
            }
            catch (Exception e)
            {
                throw e;

            }
        }

        /// <summary>
        /// 申请单检查管理
        /// </summary>
        /// <param name="dto">dto</param>
        public void xkSqdjgOperate(Xk_sqdjg0ExtDTO dto)
        {
            try
            {
                // Code OE_BACK_SXSQ_00005 with an Xk_sqdjg0ExtDTO. Like the other void wrappers,
                // it ignores the gateway's return.
                GetOutPutDataFromService.GetSelectObject("OE_BACK_SXSQ_00005", dto);

            }
            catch (ServiceException e)
            {

                throw e;
            }
            catch (Exception e)
            {
                throw e;

            }
        }
        /// <summary>
        /// 申请单检查管理列表
        /// </summary>
        /// <param name="dto">dto</param>
        public ArrayList getXkSqdjgList(Xk_sqdjg0ExtDTO dto)
        {
            try
            {
                // Code OE_BACK_SXSQ_00006 is the list call for the same DTO type as
                // xkSqdjgOperate.
                object retObj = GetOutPutDataFromService.GetSelectObject("OE_BACK_SXSQ_00006", dto);
                if (retObj != null)
                {
                    // The same cast rule applies: a non-ArrayList reply throws instead of being
                    // converted.
                    return ((ArrayList)retObj);
                }
                else
                {
                    return new ArrayList();
                }
            }
            catch (ServiceException e)
            {

                throw e;
            }
            catch (Exception e)
            {
                throw e;

            }
        }

        /// <summary>
        /// Void wrapper for code OE_BACK_SXSQ_00007 with an Xk_sxblfyExtDTO. It follows the same
        /// call-and-rethrow shape as the methods above.
        /// </summary>
        public void SxblfyOperate(Xk_sxblfyExtDTO dto) {
            try
            {
                GetOutPutDataFromService.GetSelectObject("OE_BACK_SXSQ_00007", dto);
            }
            catch (ServiceException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// List wrapper for code OE_BACK_SXSQ_00008 with the same DTO type as SxblfyOperate. It
        /// returns an empty ArrayList rather than null.
        /// </summary>
        public ArrayList GetSxblfyList(Xk_sxblfyExtDTO dto)
        {
            try
            {
                object retObj = GetOutPutDataFromService.GetSelectObject("OE_BACK_SXSQ_00008", dto);
                if (retObj != null)
                {
                    return ((ArrayList)retObj);
                }
                else
                {
                    return new ArrayList();
                }
            }
            catch (ServiceException e)
            {

                throw e;
            }
            catch (Exception e)
            {
                throw e;

            }
        }

        /// <summary>
        /// This is the only list method here with no matching void method in this class. It calls
        /// code OE_BACK_SXSQ_00009 with an Xk_xyck00ExtDTO and applies the same null-to-empty rule.
        /// </summary>
        public ArrayList GetXkxyckList(Xk_xyck00ExtDTO dto)
        {
            try
            {
                object retObj = GetOutPutDataFromService.GetSelectObject("OE_BACK_SXSQ_00009", dto);
                if (retObj != null)
                {
                    return ((ArrayList)retObj);
                }
                else
                {
                    return new ArrayList();
                }
            }
            catch (ServiceException e)
            {

                throw e;
            }
            catch (Exception e)
            {
                throw e;

            }
        }
        
        /// <summary>
        /// 数组转换为datatable
        /// </summary>
        /// <typeparam name="T">需要转换的实体类</typeparam>
        /// <param name="entitys">实体类数组</param>
        /// <returns></returns>
        public DataTable ToDataTable<T>(ArrayList entitys)
        {
            //取出实体类型的所有Property
            Type entityType = typeof(T);
            // The same property array drives both the column loop and the value loop. Columns and
            // row values therefore line up, and column order follows the order this array comes
            // back in.
            System.Reflection.PropertyInfo[] entityProperties = entityType.GetProperties();

            //生成DataTable的structure
            DataTable dt = new DataTable();
            // One column is created per property, named after it, so every row filled below has
            // exactly these columns.
            for (int i = 0; i < entityProperties.Length; i++)
            {
                // The declared property type is used as is, including reference types such as
                // string. Only Nullable<X> is changed in the next step.
                Type colType = entityProperties[i].PropertyType;

                // DataTable columns cannot use Nullable<X> as their type, so a nullable property
                // gets its underlying type instead. For example, an int? property Age gives an
                // Int32 column named Age, and its null values are stored as DBNull by the row
                // loop.
                if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                {
                    colType = colType.GetGenericArguments()[0];
                }

                dt.Columns.Add(entityProperties[i].Name, colType);
            }

            // A null list yields a table with the columns built above and no rows, rather than an
            // exception.
            if (entitys != null)
            {
                //生成数据
                foreach (object entity in entitys)
                {
                    //不同和一开始类型不一致则抛异常
                    if (entity.GetType() != entityType)
                    {
                        // The check is an exact type match, so an element of a class derived from
                        // T is rejected too. The conversion stops at the first mismatch and no
                        // table is returned. A null element fails even earlier, at
                        // entity.GetType().
                        throw new Exception("要转换的集合元素类型不一致");
                    }
                    object[] entityValues = new object[entityProperties.Length];
                    // NewRow gives a row with this table's schema. The row is not part of the
                    // table until Rows.Add below.
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < entityProperties.Length; i++)
                    {
                        System.Reflection.PropertyInfo info = entityProperties[i];
                        object obj = entityProperties[i].GetValue(entity, null);
                        // DataRow fields use DBNull for missing values, so a null property becomes
                        // DBNull.Value. Any other value is stored directly and must fit the column
                        // type chosen above.
                        dr[info.Name] = obj == null ? DBNull.Value : obj;
                    }
                    // Rows are added in the list's order, so the table keeps the order the service
                    // returned.
                    dt.Rows.Add(dr);
                }
            }
            // An empty or null list still returns a usable table with columns, so callers can bind
            // it without checks.
            return dt;
        }

        #region 输血数据发送
        /// <summary>
        /// 输血单
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="brxxDto"></param>
        /// <param name="sxsqDto"></param>
        public void Blood_Form_Send_BIS(Vw_ys_brxxb0ExtDTO patient, Xk_brxx00ExtDTO brxxDto, Xk_sxsq00ExtDTO sxsqDto)
        {
            // Everything, from reading settings to the last segment, sits in this one try. Any
            // exception, such as a NullReferenceException from a null patient or a null Brnl00, is
            // logged and shown. The method then returns normally, so callers never receive it.
            try
            {
                // Reads system parameter YS_JCPTURL through SystemUtil; a failure here also ends
                // in the catch below.
                string url = SystemUtil.GetSystemParameter("YS_JCPTURL");
                DateTime nowTime = DateTime.Now;
                // One timestamp is taken and reused, so MSH-7 and the message control ID carry the
                // same 14 digits. The digits are year, month, day, 24-hour hour, minute and
                // second, with no separators.
                string timestr = nowTime.ToString("yyyyMMddHHmmss");
                // The age text has the 岁 suffix removed before parsing, so a value such as 35岁
                // becomes 35.
                string age = patient.Brnl00.Replace("岁", "");
                int realAge = 0;
                // TryParse leaves realAge at 0 when the rest is not a plain integer, for example
                // text with another unit or an empty string. Such patients are sent with age 0
                // instead of failing.
                int.TryParse(age, out realAge);

                // The whole message is built in this one builder: segment name, then | before each
                // field, ^ between components, and \r\n after each segment. Fields are identified
                // only by position, so adding or dropping one Append("|") shifts every later field
                // of that segment. Values are appended as they are and must not contain |, ^, ~, \
                // or &. A null value appends nothing and leaves an empty field.
                StringBuilder strBuilder = new StringBuilder();
                #region MSH
                // In MSH, the | right after the name counts as the first field. The empty string,
                // ^ and ~\& that follow produce the encoding characters ^~\& as the second field.
                strBuilder.Append("MSH");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("~\\&");
                strBuilder.Append("|");
                // MSH-3 and MSH-5 hold the sending and receiving application names. The facility
                // field after each is left empty.
                strBuilder.Append("EMR");
                strBuilder.Append("|");
                strBuilder.Append("");//拓增医院信息
                strBuilder.Append("|");
                strBuilder.Append("BIS");
                strBuilder.Append("|");
                strBuilder.Append("");//拓增医院信息
                strBuilder.Append("|");
                // MSH-7, the message time from timestr.
                strBuilder.Append(timestr);//时间
                strBuilder.Append("|");
                strBuilder.Append("N");
                strBuilder.Append("|");
                // MSH-9, the message type, is written as three components: OML^O21^OML_O21.
                strBuilder.Append("OML");
                strBuilder.Append("^");
                strBuilder.Append("O21");
                strBuilder.Append("^");
                strBuilder.Append("OML_O21");
                strBuilder.Append("|");
                // MSH-10, the message control ID, is the fixed prefix plus timestr, so it changes
                // only from one second to the next.
                strBuilder.Append("Blood_Form_Send-" + timestr);
                strBuilder.Append("|");
                // MSH-11 processing ID P and MSH-12 version 2.7 close the header segment.
                strBuilder.Append("P");
                strBuilder.Append("|");
                strBuilder.Append("2.7");
                // Every segment except the last OBX ends with \r\n, which the receiver must accept
                // as the segment break.
                strBuilder.Append("\r\n");
                #endregion

                #region UAC
                // UAC has two fields: the literal SAML, then a five-component field whose first,
                // second and fourth parts are EMR, text and A.
                strBuilder.Append("UAC");
                strBuilder.Append("|");
                strBuilder.Append("SAML");
                strBuilder.Append("|");
                strBuilder.Append("EMR");
                strBuilder.Append("^");
                strBuilder.Append("text");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("A");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion

                #region 病人基本信息
                // PID fields 1, 2 and 4 stay empty; the patient identifiers all go into field 3.
                strBuilder.Append("PID");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                // Field 3 joins three patient values with ^. For example, values P1, 01 and X give
                // P1^01^X, and a null middle value gives P1^^X.
                strBuilder.Append(patient.Brid00);
                strBuilder.Append("^");
                strBuilder.Append(patient.Brzjlx);
                strBuilder.Append("^");
                strBuilder.Append(patient.Brzjbh);
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                // Field 5 is the name, with seven components and only the first filled.
                strBuilder.Append(patient.Brxm00);
                strBuilder.Append("^");
                strBuilder.Append("");//姓拼音
                strBuilder.Append("^");
                strBuilder.Append("");//名拼音
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");//姓拼音
                strBuilder.Append("|");
                // Fields 7 and 8 take Brcsrq and Brxb00 exactly as the DTO renders them; no date
                // or code formatting happens here.
                strBuilder.Append(patient.Brcsrq);
                strBuilder.Append("|");
                strBuilder.Append(patient.Brxb00);
                strBuilder.Append("|");
                strBuilder.Append("");//别名
                strBuilder.Append("|");
                strBuilder.Append("");//病人种族
                strBuilder.Append("|");
                // Field 11 is a seven-component address. The first and last components are empty.
                // Brlxdz sits second, Brszs0 third and fourth, Bryb00 fifth and Brgj00 sixth.
                strBuilder.Append("");//出生地
                strBuilder.Append("^");
                strBuilder.Append(patient.Brlxdz);//联系地址
                strBuilder.Append("^");
                strBuilder.Append(patient.Brszs0);
                strBuilder.Append("^");
                strBuilder.Append(patient.Brszs0);//联系人地址
                strBuilder.Append("^");
                strBuilder.Append(patient.Bryb00);
                strBuilder.Append("^");
                strBuilder.Append(patient.Brgj00);//国家
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");//所在县（区）（代码）
                strBuilder.Append("|");
                // Fields 13 and 14 take Brlxdh and Brdh00, and field 16 takes Brhyzk.
                strBuilder.Append(patient.Brlxdh);//联系人电话
                strBuilder.Append("|");
                strBuilder.Append(patient.Brdh00);
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append(patient.Brhyzk);
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                // Field 18 packs eight components. The empty fourth and sixth components keep
                // Ickh00 in fifth place and Ybid00 and Ybkh00 in seventh and eighth.
                strBuilder.Append(patient.Fbmc00);//医疗付费方式
                strBuilder.Append("^");
                strBuilder.Append(patient.Ybmc00);
                strBuilder.Append("^");
                strBuilder.Append(patient.Yblb00);
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append(patient.Ickh00);
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append(patient.Ybid00);
                strBuilder.Append("^");
                strBuilder.Append(patient.Ybkh00);
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");//本人就业场所
                strBuilder.Append("");
                strBuilder.Append("|");
                // Field 22 takes Brmz00, field 23 Jg0000 and field 26 Brgj00. Brgj00 also appears
                // as the sixth address component.
                strBuilder.Append(patient.Brmz00);
                strBuilder.Append("|");
                strBuilder.Append(patient.Jg0000);//籍贯
                strBuilder.Append("|");
                strBuilder.Append("");//出生地点
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append(patient.Brgj00);
                strBuilder.Append("|");
                strBuilder.Append("");//姓别
                strBuilder.Append("|");
                strBuilder.Append("");//是否残疾人
                strBuilder.Append("|");
                strBuilder.Append("");//残疾人证号
                strBuilder.Append("|");
                strBuilder.Append("");//独生子女证号
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                // Field 33 is today's date as eight digits. DateTime.Now is read again here rather
                // than taken from nowTime.
                strBuilder.Append(DateTime.Now.ToString("yyyyMMdd"));
                strBuilder.Append("|");
                // Field 34 holds the parsed age and the fixed unit 岁 as two components. So 35岁 is
                // sent as 35^岁, and an unparsable age as 0^岁.
                strBuilder.Append(realAge);
                strBuilder.Append("^");
                strBuilder.Append("岁");
                strBuilder.Append("|");
                // Field 35 has nine components, with only the first, Tydwmc, filled.
                strBuilder.Append(patient.Tydwmc);//工作单位名称
                strBuilder.Append("^");
                strBuilder.Append("");//地址
                strBuilder.Append("^");
                strBuilder.Append("");//经度
                strBuilder.Append("^");
                strBuilder.Append("");//维度
                strBuilder.Append("^");
                strBuilder.Append("");//邮政编码
                strBuilder.Append("^");
                strBuilder.Append("");//移动电话
                strBuilder.Append("^");
                strBuilder.Append("");//工作单位名称
                strBuilder.Append("^");
                strBuilder.Append("");//工作单位状态
                strBuilder.Append("^");
                strBuilder.Append("");//职业
                strBuilder.Append("\r\n");
                #endregion 病人基本信息

                #region PV1
                // PV1 is mostly separators. Field 2 holds four empty components and field 3 six
                // components.
                strBuilder.Append("PV1");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                // The fifth and sixth components of field 3 come from the static SystemUtil.deptId
                // and SystemUtil.gsHospitalCode. They hold whatever those statics are at call
                // time, not anything from the patient DTO.
                strBuilder.Append(SystemUtil.deptId);//科室
                strBuilder.Append("^");
                strBuilder.Append(SystemUtil.gsHospitalCode);
                strBuilder.Append("|");
                // Field 4 has three components, all empty, kept so the later positions stay fixed.
                strBuilder.Append("");//患者类型
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");//患者类型
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");//院内联系人科室
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");//管理类别
                strBuilder.Append("|");
                strBuilder.Append("");//分娩类型
                strBuilder.Append("|");
                strBuilder.Append("");//杂病包干
                strBuilder.Append("|");
                strBuilder.Append("");//包干理由
                strBuilder.Append("|");
                strBuilder.Append("");//包干金额
                strBuilder.Append("|");
                strBuilder.Append("");//调查表提交时限
                strBuilder.Append("|");
                strBuilder.Append("");//转诊人姓名
                strBuilder.Append("|");
                strBuilder.Append("");//转诊人电话
                strBuilder.Append("|");
                strBuilder.Append("");//转诊人证照类型
                strBuilder.Append("|");
                strBuilder.Append("");//转诊人证照号码
                strBuilder.Append("|");
                strBuilder.Append("");//转诊原因
                strBuilder.Append("|");
                strBuilder.Append("");//预防治疗史
                strBuilder.Append("|");
                strBuilder.Append("");//过敏史
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion PV1

                #region PV2
                // PV2 consists of 43 empty fields, the last split into four empty components; only
                // its separators are emitted.
                strBuilder.Append("PV2");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("\r\n");

                #endregion PV2

                #region ORC
                // Every ORC field is appended empty. The inline notes mark the meaning of each
                // position, so keep the separators where they are.
                strBuilder.Append("ORC");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");//医习application申请单编号
                strBuilder.Append("|");
                strBuilder.Append("");//发放单位订单供血单唯一编号（与PV1-19匹配）
                strBuilder.Append("|");
                strBuilder.Append("");//订单状态
                strBuilder.Append("|");
                strBuilder.Append("");//订单执行方式
                strBuilder.Append("|");
                strBuilder.Append("");//数量/时间
                strBuilder.Append("|");
                strBuilder.Append("");//订单开立时间格式：MM/DD/YYYY HHMMSS
                strBuilder.Append("|");
                strBuilder.Append("");//终止日期时间格式：MM/DD/YYYY HHMMSS
                strBuilder.Append("|");
                strBuilder.Append("");//订单优先级
                strBuilder.Append("|");
                strBuilder.Append("");//订单开立医师
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");//订单开立科室
                strBuilder.Append("|");
                strBuilder.Append("");//订单开立医师电话
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");//订单开立医师电话
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion ORC

                #region TQ1
                // TQ1 carries nine empty fields.
                strBuilder.Append("TQ1");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion TQ1

                #region OBR
                // OBR is separators only. Several fields, including the third and fourth, are
                // split by ^, so their component counts are fixed even while empty.
                strBuilder.Append("OBR");
                strBuilder.Append("|");
                strBuilder.Append("");//服务请求顺序号
                strBuilder.Append("|");
                strBuilder.Append("");//申请单编号
                strBuilder.Append("|");
                strBuilder.Append("");//订单检查编号
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");//检查项目编码
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");//优先级
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");//检查目的
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion OBR

                #region DG1
                // DG1 has sixteen empty fields: the third is split into three components and the
                // sixteenth into two.
                strBuilder.Append("DG1");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion DG1

                #region OBX
                // Seven OBX segments follow: two in this region and one in each of the next five.
                // Each has eleven empty fields, and only the third is split into two components.
                strBuilder.Append("OBX");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("\r\n");

                // Second OBX, with the same layout as the first.
                strBuilder.Append("OBX");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion OBX

                #region OBX
                strBuilder.Append("OBX");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion OBX

                #region OBX
                strBuilder.Append("OBX");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion OBX

                #region OBX
                strBuilder.Append("OBX");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion OBX

                #region OBX
                strBuilder.Append("OBX");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("\r\n");
                #endregion OBX

                #region OBX
                // Last OBX. Unlike every segment before it, no \r\n is appended, so the text ends
                // with its final empty field.
                strBuilder.Append("OBX");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("^");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                strBuilder.Append("|");
                strBuilder.Append("");
                #endregion OBX
            }
            catch (Exception ex)
            {
                // The log entry records only ex.Message, not the exception type or stack trace.
                LogHelper.Error("发送输血申请单出现异常:" + ex.Message);
                // After logging, the user is shown an error box with the same message. The method
                // then returns without rethrowing.
                MessageBoxX.Show("发送输血申请单出现异常", ex.Message, "发送输血申请单", MessageBoxIconX.Error);
            }
        }
        #endregion
    }
}
