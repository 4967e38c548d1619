/*
 * Client-side access to remote services for application forms and their content, items and related
 * lookups. Each method packs its input into a request, calls GetOutPutDataFromService with a fixed
 * service code, and unpacks the reply. Delete, GetEntity, GetAllList and Save pass one DTO to
 * GetSelectObject and get back a plain object: an ArrayList for queries, or the new id for Save.
 * The other methods put DTOs into a Hashtable keyed by their runtime type names, call
 * GetOutPutData, and read the reply's BeanMap under the same key. No state is shared between
 * calls, and all methods except Save pass errors on to the caller.
 */
using System;
using System.Collections;
using com.obvivio.his.model.emr.ext;
using Com.Obvivio.PubSystem.Common.Sevicetransfer;
using System.Windows.Forms;
using Com.Obvivio.PubSystem.Common.Exceptions;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public class YS_SQDGS0Handler
    {
        /// <summary>
        /// Sends only the id; the service reply is not read.
        /// </summary>
        public void Delete(int sqdid0)
        {

            try
            {

                ApplyFormExtDto p_Ys_sqdgs0ExtDTO0 = new ApplyFormExtDto();
                p_Ys_sqdgs0ExtDTO0.Sqdid0 = sqdid0;

                GetOutPutDataFromService.GetSelectObject("OE_BACK_SQDWH_00003", p_Ys_sqdgs0ExtDTO0);

            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the first element of the service's ArrayList, or null when the service returns
        /// null. An empty list makes the [0] index throw, and the exception goes on to the caller.
        /// </summary>
        public ApplyFormExtDto GetEntity(int sqdid0)
        {

            try
            {

                ApplyFormExtDto p_Ys_sqdgs0ExtDTO0 = new ApplyFormExtDto();
                p_Ys_sqdgs0ExtDTO0.Sqdid0 = sqdid0;

                object o = GetOutPutDataFromService.GetSelectObject("OE_BACK_SQDWH_00001", p_Ys_sqdgs0ExtDTO0);

                if (o != null)
                {
                    return (ApplyFormExtDto)((ArrayList)o)[0];
                }
                else
                {
                    return null;
                }
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Sends a DTO with no fields set. A null reply becomes an empty ArrayList, so callers can
        /// iterate or bind without a null check.
        /// </summary>
        public ArrayList GetAllList()
        {

            try
            {

                ApplyFormExtDto p_Ys_sqdgs0ExtDTO0 = new ApplyFormExtDto();

                object o = GetOutPutDataFromService.GetSelectObject("OE_BACK_SQDWH_00002", p_Ys_sqdgs0ExtDTO0);

                if (o != null)
                {
                    return ((ArrayList)o);
                }
                else
                {
                    return new ArrayList();
                }
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Does not throw: on any error it shows a message box and returns null, so callers must
        /// check for null. On success it returns the same dto instance.
        /// </summary>
        public ApplyFormExtDto Save(ApplyFormExtDto dto)
        {
            try
            {

                object o = GetOutPutDataFromService.GetSelectObject("OE_BACK_SQDWH_00004", dto);

                if (o != null)
                {
                    // The service reply is taken as the new id; for example, a reply of "42" sets
                    // Sqdid0 to 42. A reply that is not numeric throws FormatException, which is
                    // caught below and turns the result into null.
                    dto.Sqdid0 = Convert.ToInt32(o);
                }
                return dto;
            }
            catch (ServiceException ex)
            {
                MessageBoxX.Show(ex.ErrMsg, ex.ErrInfo, "申请单格式保存",MessageBoxIconX.Information );
                return null;
            }
            catch (System.Exception ex)
            {
                MessageBoxX.Show(ex.Message, ex.ToString(), "申请单格式保存", MessageBoxIconX.Information);
                 return null;
            }

        }

        /// <summary>
        /// The content list goes under a fixed key, and ext and xmsqd go under their runtime type
        /// names. A subclass instance therefore changes the key, and a null ext or xmsqd throws
        /// before the call is made.
        /// </summary>
        public ApplyFormExtDto2 SaveSqzcnr(ArrayList list,ApplyContentExtDto ext,ApplyFormExtDto2 xmsqd)
        {
            try
            {
                Hashtable table = new Hashtable();
                table.Add("Ys_sqzcnrExtDTOList", list);
                table.Add(ext.GetType().Name, ext);
                table.Add(xmsqd.GetType().Name, xmsqd);

                OutPutData outdata = GetOutPutDataFromService.GetOutPutData("OE_BACK_ZHENLIAO_00030", table);

                if (outdata != null)
                {
                    // The reply's object replaces xmsqd only if the service returned one under the
                    // same type-name key; otherwise the caller's own xmsqd comes back unchanged.
                    if (outdata.BeanMap[xmsqd.GetType().Name] != null)
                    {
                        xmsqd = (ApplyFormExtDto2)outdata.BeanMap[xmsqd.GetType().Name];
                    }
                }
                return xmsqd;
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// The request and the reply use the same key, ext's type name. Returns null, not an empty
        /// list, when there is no reply or no entry, and the cast assumes the entry is an
        /// ArrayList.
        /// </summary>
        public ArrayList GetSqzcnr(ApplyContentExtDto ext)
        {
            try
            {
                Hashtable table = new Hashtable();
                string name=ext.GetType().Name;
                
                table.Add(name, ext);
                

                OutPutData outdata = GetOutPutDataFromService.GetOutPutData("OE_BACK_ZHENLIAO_00031", table);

                if (outdata != null&&outdata.BeanMap[name] != null)
                {
                        return (ArrayList)outdata.BeanMap[name];
                }
                return null;
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same request and reply pattern as GetSqzcnr, sent to service 00032; returns null when
        /// nothing comes back.
        /// </summary>
        public ArrayList GetSqxmzl(RequestItemExtDto ext)
        {
            try
            {
                Hashtable table = new Hashtable();
                string name = ext.GetType().Name;

                table.Add(name, ext);


                OutPutData outdata = GetOutPutDataFromService.GetOutPutData("OE_BACK_ZHENLIAO_00032", table);

                if (outdata != null && outdata.BeanMap[name] != null)
                {
                    return (ArrayList)outdata.BeanMap[name];
                }
                return null;
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Sends the form DTO keyed by its type name; the reply is assigned but never read.
        /// </summary>
        public void DeleteXmsqd(ApplyFormExtDto2 ext)
        {
            try
            {
                Hashtable table = new Hashtable();
                string name = ext.GetType().Name;

                table.Add(name, ext);


                OutPutData outdata = GetOutPutDataFromService.GetOutPutData("OE_BACK_ZHENLIAO_00033", table);
                
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same pattern as GetSqzcnr, sent to service 00035; null means no result.
        /// </summary>
        public ArrayList GetSqdzcx(Ys_sqdzcxExtDTO ext)
        {
            try
            {
                
                Hashtable table = new Hashtable();
                string name = ext.GetType().Name;

                table.Add(name, ext);


                OutPutData outdata = GetOutPutDataFromService.GetOutPutData("OE_BACK_ZHENLIAO_00035", table);

                if (outdata != null && outdata.BeanMap[name] != null)
                {
                    return (ArrayList)outdata.BeanMap[name];
                }
               return null;
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same pattern, sent to service 00036; returns the ArrayList stored under the DTO's type
        /// name, or null.
        /// </summary>
        public ArrayList GetYysfxmByZcxmbh(Bm_yysfxmExtDTO ext)
        {
            try
            {

                Hashtable table = new Hashtable();
                string name = ext.GetType().Name;

                table.Add(name, ext);


                OutPutData outdata = GetOutPutDataFromService.GetOutPutData("OE_BACK_ZHENLIAO_00036", table);

                if (outdata != null && outdata.BeanMap[name] != null)
                {
                    return (ArrayList)outdata.BeanMap[name];
                }
                return null;
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same pattern, sent to service 00038; callers must handle a null result.
        /// </summary>
        public ArrayList getZlzdBySqdid(Bm_zlzd00ExtDTO ext)
        {
            try
            {
               
                Hashtable table = new Hashtable();
                string name = ext.GetType().Name;

                table.Add(name, ext);


                OutPutData outdata = GetOutPutDataFromService.GetOutPutData("OE_BACK_ZHENLIAO_00038", table);

                if (outdata != null && outdata.BeanMap[name] != null)
                {
                    return (ArrayList)outdata.BeanMap[name];
                }
                return null;
            }
            catch (ServiceException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

    }

}
