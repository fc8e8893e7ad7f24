/*
 * Reads one despacho's data through stored procedures, each run with @NroDespacho and a 90-second
 * timeout on its own connection, which is opened and disposed per call. One method maps the rows
 * of the "parte1" procedure onto a ReporteColumnas object. The three list methods build one string
 * per row by concatenating a fixed number of columns by position, and substitute caller-supplied,
 * right-padded values at certain positions. On any exception, a method logs it, shows the stack
 * trace from the first "GenerarTXTEspecial." frame, and returns null, so callers must check for
 * null.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;//Contains useful classes and interfaces, such as DataSet and DataTable, which are used extensively in data retrieving methods in other data providers.
using System.Collections;

namespace GenerarTXTEspecial
{
	public class ReporteBaseDatos
	{
		/// <summary>
		/// Copies named columns into a single ReporteColumnas. Each row read overwrites every
		/// field, so with several rows the last one wins. With no rows, the object comes back with
		/// its default field values rather than null.
		/// </summary>
		public ReporteColumnas llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1(string nroDjai, string connectionString)
		{
			
			SqlDataReader dr = null;
			ReporteColumnas reporteColumnas = new ReporteColumnas();
			try
			{
				using (SqlConnection connection = new SqlConnection(connectionString))
				{
					using (SqlCommand objCommand = new SqlCommand())
					{
						connection.Open();
						objCommand.Connection = connection;
						objCommand.CommandType = CommandType.StoredProcedure;
						objCommand.CommandText = "SPdevolverRegistrosXNroDespachoParaBeldatiaDIparte1";
						objCommand.CommandTimeout = 90;
						objCommand.Parameters.AddWithValue("@NroDespacho",nroDjai);
						dr = objCommand.ExecuteReader();
						while (dr.Read())
						{
							
							reporteColumnas.IDENTIFICADOR_PROPIO=dr["IDENTIFICADOR_PROPIO"].ToString();
							reporteColumnas.DESPACHO=dr["DESPACHO"].ToString();
							reporteColumnas.MONTO_FOB=dr["MONTO_FOB"].ToString();
							reporteColumnas.MONTO_FLETE=dr["MONTO_FLETE"].ToString();
							reporteColumnas.PESO_GUIA=dr["PESO_GUIA"].ToString();
							reporteColumnas.PESO_BRUTO_BULTOS=dr["PESO_BRUTO_BULTOS"].ToString();
							reporteColumnas.DIVISA_FLETE=dr["DIVISA_FLETE"].ToString();
							reporteColumnas.DIVISA_FOB=dr["DIVISA_FOB"].ToString();
							reporteColumnas.BASE_IMPONIBLE=dr["BASE_IMPONIBLE"].ToString();
							reporteColumnas.MONTO_SEGURO=dr["MONTO_SEGURO"].ToString();
							reporteColumnas.PorcentajeSeguro=dr["PorcentajeSeguro"].ToString();
							reporteColumnas.PAIS_DESTINO=dr["PAIS_DESTINO"].ToString();
							reporteColumnas.CUIT_IMPO_EXPO=dr["CUIT_IMPO_EXPO"].ToString();
							reporteColumnas.DESTINACION=dr["DESTINACION"].ToString();
							reporteColumnas.DOC_TRANSPORTE=dr["DOC_TRANSPORTE"].ToString();
							reporteColumnas.DECLARACION_SUMARIA=dr["DECLARACION_SUMARIA"].ToString();
							reporteColumnas.FECHA_OFICIALIZACION=dr["FECHA_OFICIALIZACION"].ToString();
							reporteColumnas.CANTIDAD_BULTOS=dr["CANTIDAD_BULTOS"].ToString();
							reporteColumnas.MEDIO_TRANSPORTE=dr["MEDIO_TRANSPORTE"].ToString();
							reporteColumnas.CONDICION_VENTA=dr["CONDICION_VENTA"].ToString();
							reporteColumnas.FECHA_LLEGADA_TRANSPORTE=dr["FECHA_LLEGADA_TRANSPORTE"].ToString();
							reporteColumnas.TIPO_IMPO_EXPO=dr["TIPO_IMPO_EXPO"].ToString();
							// Any TIPO_IMPO_EXPO value other than exactly "I" or "E" (including an
							// empty or null value) makes the category "I". TIPO_IMPO_EXPO itself
							// is still stored unchanged.
							string operacion = dr["TIPO_IMPO_EXPO"].ToString();
							if (operacion=="I" ||operacion=="E" )
							{
								reporteColumnas.CategoriaDeOperacion=operacion;
							}
							else
							{
								reporteColumnas.CategoriaDeOperacion="I";
							}
							reporteColumnas.ReferenciaDelCliente= dr["REFERENCIACLIENTE"].ToString();
							reporteColumnas.ReferenciaCanal= dr["Canal"].ToString();
							reporteColumnas.FechaDeSalida= dr["fechasalida"].ToString();
							reporteColumnas.RemitoUsuarioCME= dr["HostNameUserName"].ToString();
							reporteColumnas.Transporte=dr["TRANSPORTE"].ToString();
							reporteColumnas.NombreBuqueNroVuelo=dr["MATRICULA_MEDIO_TRANSPORTE"].ToString();
							reporteColumnas.LineaAereaNaviera=dr["NRO_GUIA"].ToString();
						}
						// The reader is closed before the using blocks dispose the command and the
						// connection.
						dr.Close();
					}
				}
				return reporteColumnas;
			}
			catch (Exception e)
			{
				
				Log.getLog().Error("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1\n" + e.StackTrace.ToString() + "\n" +
				                   e.Message.ToString());

				string mensaje=e.StackTrace.ToString();
				int indice= mensaje.IndexOf("GenerarTXTEspecial.");
				mensaje=mensaje.Substring(indice,mensaje.Length-indice);
				MessageBox.Show("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1\n" + mensaje + "\n" + e.Message.ToString());
				// Null here, and not an empty object, signals a failed query to the caller.
				return null;		
			}
		}
		/// <summary>
		/// Trae los datos de la tabla parte1
		/// </summary>
		/// <param name="nroDjai"></param>
		/// <param name="connectionString"></param>
		/// <param name="recibidotextBoxrutProveedoryDVprov"></param>
		/// <param name="recibidotextBoxNroCarpeta"></param>
		/// <param name="recibidotextBoxReferenciaCanal"></param>
		/// <returns></returns>
		public ArrayList llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1PORLISTA(string nroDjai,
		                                                            string connectionString,
		                                                            string recibidotextBoxrutProveedoryDVprov,
		                                                            string recibidotextBoxNroCarpeta,
		                                                            string recibidotextBoxReferenciaCanal)
		{
			
			SqlDataReader dr = null;
			try
			{
				// The list holds one string per result row, in the order the procedure returns
				// them. An empty result gives an empty list, not null.
				ArrayList miEArrayList = new ArrayList();				
				using (SqlConnection connection = new SqlConnection(connectionString))
				{
					using (SqlCommand objCommand = new SqlCommand())
					{
						connection.Open();
						objCommand.Connection = connection;
						objCommand.CommandType = CommandType.StoredProcedure;
						objCommand.CommandText = "SPdevolverRegistrosXNroDespachoParaBeldatiaDIparte1";
						objCommand.CommandTimeout = 90;
						objCommand.Parameters.AddWithValue("@NroDespacho",nroDjai);
						dr = objCommand.ExecuteReader();
						while (dr.Read())
						{
							string rowdata="";
	    					// Reads columns 0 to 47 by position, so the result set needs at least
	    					// 48 columns. Fewer columns make dr[i] throw, and the method returns
	    					// null.
	    					for (int i =0; i<48;i++)
							{
			    				switch (i)
			    				{
			    					case 1:
		    							// Position 1 takes the caller's value instead of the
		    							// database column. PadRight only widens, so "12345678-9"
		    							// becomes "12345678-9 " (11 characters), but a longer
		    							// value keeps its full length and shifts every later
		    							// field. A null argument throws and ends in the catch.
		    							rowdata=rowdata+recibidotextBoxrutProveedoryDVprov.PadRight(11, ' ');
		    							break;
		    						case 30:
		    							// Position 30 gets the caller's value, padded to 20
		    							// characters.
		    							rowdata=rowdata+recibidotextBoxNroCarpeta.PadRight(20, ' ');
		    							break;
		    						case 41:
		    							// Position 41 gets the caller's value, padded to 20
		    							// characters.
		    							rowdata=rowdata+recibidotextBoxReferenciaCanal.PadRight(20, ' ');
		    							break;
		    						default:
		    							// Values are appended with no separator, and a database
		    							// null becomes an empty string. The width of each field is
		    							// therefore whatever text the procedure returns.
		    							rowdata=rowdata+dr[i].ToString();
		    							break;
			    				}
							}
	    					miEArrayList.Add(rowdata);	    					
						}
						dr.Close();
					}
				}
				return (miEArrayList);
			}
			catch (Exception e)
			{
				
				Log.getLog().Error("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1\n" + e.StackTrace.ToString() + "\n" +
				                   e.Message.ToString());

				string mensaje=e.StackTrace.ToString();
				int indice= mensaje.IndexOf("GenerarTXTEspecial.");
				mensaje=mensaje.Substring(indice,mensaje.Length-indice);
				MessageBox.Show("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte1\n" + mensaje + "\n" + e.Message.ToString());
				return null;		
			}
		}

		/// <summary>
		/// Works the same way as the "parte1" list method, but calls the "parte2" procedure. It
		/// reads 11 columns per row and replaces only position 1, padded to 11 characters.
		/// </summary>
		internal ArrayList llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte2PORLISTA(string nroDjai,
		                                                                                   string connectionString,
		                                                                                   string recibidotextBoxrutProveedoryDVprov)
		{
			
			SqlDataReader dr = null;
			try
			{
				ArrayList miEArrayList = new ArrayList();				
				using (SqlConnection connection = new SqlConnection(connectionString))
				{
					using (SqlCommand objCommand = new SqlCommand())
					{
						connection.Open();
						objCommand.Connection = connection;
						objCommand.CommandType = CommandType.StoredProcedure;
						objCommand.CommandText = "SPdevolverRegistrosXNroDespachoParaBeldatiaDIparte2";
						objCommand.CommandTimeout = 90;
						objCommand.Parameters.AddWithValue("@NroDespacho",nroDjai);
						dr = objCommand.ExecuteReader();
						while (dr.Read())
						{
	    					string rowdata="";
	    					// The procedure must return at least 11 columns. Otherwise the method
	    					// logs the error, shows it, and returns null.
	    					for (int i =0; i<11;i++)
							{
			    				switch (i)
			    				{
			    					case 1:
		    							rowdata=rowdata+recibidotextBoxrutProveedoryDVprov.PadRight(11, ' ');
		    							break;
		    						default:
		    							// Every column except position 1 is appended as returned,
		    							// with no separator.
		    							rowdata=rowdata+dr[i].ToString();
		    							break;
			    				}
							}
	    					miEArrayList.Add(rowdata);	    					
						}
						dr.Close();
					}
				}
				return (miEArrayList);
			}
			catch (Exception e)
			{
				
				Log.getLog().Error("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte2\n" + e.StackTrace.ToString() + "\n" +
				                   e.Message.ToString());

				string mensaje=e.StackTrace.ToString();
				int indice= mensaje.IndexOf("GenerarTXTEspecial.");
				mensaje=mensaje.Substring(indice,mensaje.Length-indice);
				MessageBox.Show("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoDiParte2\n" + mensaje + "\n" + e.Message.ToString());
				return null;		
			}
		}
		

		
		/// <summary>
		/// Works like the other list methods, but calls the SKU procedure. It reads 26 columns per
		/// row and replaces position 0 with the caller's value.
		/// </summary>
		internal ArrayList llenarObjetoDesdeSPdevolverRegistrosXNroDespachoSKUPORLISTA(string nroDjai,
		                                                                                   string connectionString,
		                                                                                   string recibidotextBoxNroCarpeta)
		{
			
			SqlDataReader dr = null;
			try
			{
				ArrayList miEArrayList = new ArrayList();				
				using (SqlConnection connection = new SqlConnection(connectionString))
				{
					using (SqlCommand objCommand = new SqlCommand())
					{
						connection.Open();
						objCommand.Connection = connection;
						objCommand.CommandType = CommandType.StoredProcedure;
						objCommand.CommandText = "SPdevolverRegistrosXNroDespachoParaBeldatiaSKU";
						objCommand.CommandTimeout = 90;
						objCommand.Parameters.AddWithValue("@NroDespacho",nroDjai);
						dr = objCommand.ExecuteReader();
						while (dr.Read())
						{
	    					string rowdata="";
	    					// Columns 0 to 25 are read, so the result set needs at least 26
	    					// columns. The database value at position 0 is never used.
	    					for (int i =0; i<26;i++)
							{
			    				switch (i)
			    				{
			    					case 0:
		    							// The caller's value is padded to 15 characters. For
		    							// example, "A12" becomes "A12" followed by 12 spaces.
		    							// Longer values are not cut, so the rest of the row
		    							// shifts.
		    							rowdata=rowdata+recibidotextBoxNroCarpeta.PadRight(15, ' ');
		    							break;
		    						default:
		    							rowdata=rowdata+dr[i].ToString();
		    							break;
			    				}
							}
	    					miEArrayList.Add(rowdata);	    					
						}
						dr.Close();
					}
				}
				return (miEArrayList);
			}
			catch (Exception e)
			{
				
				Log.getLog().Error("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoSKU\n" + e.StackTrace.ToString() + "\n" +
				                   e.Message.ToString());

				string mensaje=e.StackTrace.ToString();
				int indice= mensaje.IndexOf("GenerarTXTEspecial.");
				mensaje=mensaje.Substring(indice,mensaje.Length-indice);
				MessageBox.Show("Error llenarObjetoDesdeSPdevolverRegistrosXNroDespachoSKU\n" + mensaje + "\n" + e.Message.ToString());
				// As in the other methods, null means failure, while an empty list means the
				// procedure returned no rows.
				return null;		
			}
		}
	}	
}
