/*
 * Saves one shift record, keyed by Clave with Desc as its name, into the turno table of the
 * CYTATOR database. It first calls metodos.SELECT_Acceso and goes on only if the four CYTATOR
 * access fields on metodos are all non-blank. It then puts a connection in the shared metodos.con
 * and asks existeTurno whether the key is already stored. If the key is absent it inserts a full
 * row with fixed values for every column except key and name; if present it updates only the name.
 * Success is reported through res, and the connection is closed in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Integrador_CYTATOR_a_Nominas.Clases {
  internal partial class ClsMetodos {
    private sealed partial class AltaTurno {
      /// <summary>
      /// Reports success only by setting res to true after one of the two commands runs without an
      /// exception. Nothing here sets res to false, so a caller that reads it after a failure sees
      /// whatever value it held before the call. Validation failures go to metodos.error and
      /// metodos.mensajeError instead, and exceptions are shown in a message box, so the method
      /// itself never throws.
      /// </summary>
      internal void Guardar() {
        try {
          // Runs before the check below, which reads servidorCYTATOR, usuarioCYTATOR, passCYTATOR
          // and bdCYTATOR from metodos. Moving this call after the check would test whatever those
          // fields held before it ran.
          this.metodos.SELECT_Acceso();
          // All four values must have a non-zero length after trimming. For example, a server of "
          // " trims to length 0, so the else branch runs and no connection is attempted. If any of
          // the four is null, Trim throws, and the outer catch shows that exception's message.
          if (this.metodos.servidorCYTATOR.Trim().Length > 0 && this.metodos.usuarioCYTATOR.Trim().Length > 0 && this.metodos.passCYTATOR.Trim().Length > 0 && this.metodos.bdCYTATOR.Trim().Length > 0) {
            // The connection is kept on metodos.con, which is shared, so existeTurno and both
            // commands below run on this same object. The finally block closes it only when its
            // State is Open.
            this.metodos.con = this.metodos.ConexionSQL(this.metodos.passCYTATOR, this.metodos.usuarioCYTATOR, this.metodos.bdCYTATOR, this.metodos.servidorCYTATOR);
            try {
              // The inner catch shows query errors and keeps them from reaching the outer catch.
              // The surrounding try/finally makes sure the connection is closed on both the
              // success path and the error path.
              try {
                // The choice between insert and update rests only on Clave. Saving the same key
                // twice therefore takes the update branch the second time, changing n_turno
                // instead of adding a duplicate row.
                if (!this.metodos.existeTurno(this.metodos.con, this.Clave)) {
                  // The builder belongs to metodos and is shared, so it is cleared first. Otherwise
                  // text left from an earlier query would be sent together with this one.
                  this.metodos.query.Clear();
                  // SQL Server pairs the column list with the VALUES list by position, not by
                  // parameter name. A column added, removed or moved here must be changed at the
                  // same place in the VALUES list below. The list has one more column than there
                  // are parameters, and the last column, no_aplicar_evaluacion_asistencia, is
                  // matched by a literal.
                  this.metodos.query.AppendLine("INSERT INTO turno (");
                  this.metodos.query.AppendLine("           [c_turno]");
                  this.metodos.query.AppendLine("           ,[n_turno]");
                  this.metodos.query.AppendLine("           ,[comparar_hora_de_salida_con]");
                  this.metodos.query.AppendLine("           ,[minutos_tolerancia_paga_doble]");
                  this.metodos.query.AppendLine("           ,[instrucciones_de_calculo_de_pago]");
                  this.metodos.query.AppendLine("           ,[pagar_chequeo_doble_post_dia_nocturno]");
                  this.metodos.query.AppendLine("           ,[aplica_hora_nocturna_incompleta]");
                  this.metodos.query.AppendLine("           ,[aplica_hora_diurna_incompleta]");
                  this.metodos.query.AppendLine("           ,[hrs_jornada_lun]");
                  this.metodos.query.AppendLine("           ,[hrs_jornada_mar]");
                  this.metodos.query.AppendLine("           ,[hrs_jornada_mie]");
                  this.metodos.query.AppendLine("           ,[hrs_jornada_jue]");
                  this.metodos.query.AppendLine("           ,[hrs_jornada_vie]");
                  this.metodos.query.AppendLine("           ,[hrs_jornada_sab]");
                  this.metodos.query.AppendLine("           ,[hrs_jornada_dom]");
                  this.metodos.query.AppendLine("           ,[hora_inicia_nocturna_lun]");
                  this.metodos.query.AppendLine("           ,[hora_inicia_nocturna_mar]");
                  this.metodos.query.AppendLine("           ,[hora_inicia_nocturna_mie]");
                  this.metodos.query.AppendLine("           ,[hora_inicia_nocturna_jue]");
                  this.metodos.query.AppendLine("           ,[hora_inicia_nocturna_vie]");
                  this.metodos.query.AppendLine("           ,[hora_inicia_nocturna_sab]");
                  this.metodos.query.AppendLine("           ,[hora_inicia_nocturna_dom]");
                  this.metodos.query.AppendLine("           ,[hora_termina_nocturna_lun]");
                  this.metodos.query.AppendLine("           ,[hora_termina_nocturna_mar]");
                  this.metodos.query.AppendLine("           ,[hora_termina_nocturna_mie]");
                  this.metodos.query.AppendLine("           ,[hora_termina_nocturna_jue]");
                  this.metodos.query.AppendLine("           ,[hora_termina_nocturna_vie]");
                  this.metodos.query.AppendLine("           ,[hora_termina_nocturna_sab]");
                  this.metodos.query.AppendLine("           ,[hora_termina_nocturna_dom]");
                  this.metodos.query.AppendLine("           ,[tipo_cambio_descanso_entrada]");
                  this.metodos.query.AppendLine("           ,[minutes_to_change_post_day]");
                  this.metodos.query.AppendLine("           ,[hrs_jornada_max]");
                  this.metodos.query.AppendLine("           ,[dias_antes_periodo]");
                  this.metodos.query.AppendLine("           ,[tipo_cambio_descanso_salida]");
                  this.metodos.query.AppendLine("           ,[pago_anticipado_dia_desc]");
                  this.metodos.query.AppendLine("           ,[estatus_registro]");
                  this.metodos.query.AppendLine("           ,[dias_despues_periodo]");
                  this.metodos.query.AppendLine("           ,[posee_regla_descanso]");
                  this.metodos.query.AppendLine("           ,[dias_ausentismo_periodo]");
                  this.metodos.query.AppendLine("           ,[aplica_descansos]");
                  this.metodos.query.AppendLine("           ,[inicio_domingo]");
                  this.metodos.query.AppendLine("           ,[subciclos_dia]");
                  this.metodos.query.AppendLine("           ,[trabaja_lun]");
                  this.metodos.query.AppendLine("           ,[trabaja_mar]");
                  this.metodos.query.AppendLine("           ,[rotacion_dia]");
                  this.metodos.query.AppendLine("           ,[intercambio_dia_descanso]");
                  this.metodos.query.AppendLine("           ,[trabaja_mie]");
                  this.metodos.query.AppendLine("           ,[trabaja_jue]");
                  this.metodos.query.AppendLine("           ,[se_paga_hora_nocturna_lun]");
                  this.metodos.query.AppendLine("           ,[trabaja_vie]");
                  this.metodos.query.AppendLine("           ,[trabaja_sab]");
                  this.metodos.query.AppendLine("           ,[trabaja_dom]");
                  this.metodos.query.AppendLine("           ,[se_paga_hora_nocturna_mar]");
                  this.metodos.query.AppendLine("           ,[se_paga_hora_nocturna_mie]");
                  this.metodos.query.AppendLine("           ,[se_paga_hora_nocturna_jue]");
                  this.metodos.query.AppendLine("           ,[se_paga_hora_nocturna_vie]");
                  this.metodos.query.AppendLine("           ,[aplica_prima_dominical]");
                  this.metodos.query.AppendLine("           ,[no_aplicar_evaluacion_asistencia])");
                  this.metodos.query.AppendLine("     VALUES");
                  // Each placeholder here must match, by position, the column at the same place in
                  // the list above. For example, the third column, comparar_hora_de_salida_con,
                  // takes @comparar_hora_de_salida_con.
                  this.metodos.query.AppendLine("           (@Clave");
                  this.metodos.query.AppendLine("           ,@Descripcion");
                  this.metodos.query.AppendLine("           ,@comparar_hora_de_salida_con");
                  this.metodos.query.AppendLine("           ,@minutos_tolerancia_paga_doble");
                  this.metodos.query.AppendLine("           ,@instrucciones_de_calculo_de_pago");
                  this.metodos.query.AppendLine("           ,@pagar_chequeo_doble_post_dia_nocturno");
                  this.metodos.query.AppendLine("           ,@aplica_hora_nocturna_incompleta");
                  this.metodos.query.AppendLine("           ,@aplica_hora_diurna_incompleta");
                  this.metodos.query.AppendLine("           ,@hrs_jornada_lun");
                  this.metodos.query.AppendLine("           ,@hrs_jornada_mar");
                  this.metodos.query.AppendLine("           ,@hrs_jornada_mie");
                  this.metodos.query.AppendLine("           ,@hrs_jornada_jue");
                  this.metodos.query.AppendLine("           ,@hrs_jornada_vie");
                  this.metodos.query.AppendLine("           ,@hrs_jornada_sab");
                  this.metodos.query.AppendLine("           ,@hrs_jornada_dom");
                  this.metodos.query.AppendLine("           ,@hora_inicia_nocturna_lun");
                  this.metodos.query.AppendLine("           ,@hora_inicia_nocturna_mar");
                  this.metodos.query.AppendLine("           ,@hora_inicia_nocturna_mie");
                  this.metodos.query.AppendLine("           ,@hora_inicia_nocturna_jue");
                  this.metodos.query.AppendLine("           ,@hora_inicia_nocturna_vie");
                  this.metodos.query.AppendLine("           ,@hora_inicia_nocturna_sab");
                  this.metodos.query.AppendLine("           ,@hora_inicia_nocturna_dom");
                  this.metodos.query.AppendLine("           ,@hora_termina_nocturna_lun");
                  this.metodos.query.AppendLine("           ,@hora_termina_nocturna_mar");
                  this.metodos.query.AppendLine("           ,@hora_termina_nocturna_mie");
                  this.metodos.query.AppendLine("           ,@hora_termina_nocturna_jue");
                  this.metodos.query.AppendLine("           ,@hora_termina_nocturna_vie");
                  this.metodos.query.AppendLine("           ,@hora_termina_nocturna_sab");
                  this.metodos.query.AppendLine("           ,@hora_termina_nocturna_dom");
                  this.metodos.query.AppendLine("           ,@tipo_cambio_descanso_entrada");
                  this.metodos.query.AppendLine("           ,@minutes_to_change_post_day");
                  this.metodos.query.AppendLine("           ,@hrs_jornada_max");
                  this.metodos.query.AppendLine("           ,@dias_antes_periodo");
                  this.metodos.query.AppendLine("           ,@tipo_cambio_descanso_salida");
                  this.metodos.query.AppendLine("           ,@pago_anticipado_dia_desc");
                  this.metodos.query.AppendLine("           ,@estatus_registro");
                  this.metodos.query.AppendLine("           ,@dias_despues_periodo");
                  this.metodos.query.AppendLine("           ,@posee_regla_descanso");
                  this.metodos.query.AppendLine("           ,@dias_ausentismo_periodo");
                  this.metodos.query.AppendLine("           ,@aplica_descansos");
                  this.metodos.query.AppendLine("           ,@inicio_domingo");
                  this.metodos.query.AppendLine("           ,@subciclos_dia");
                  this.metodos.query.AppendLine("           ,@trabaja_lun");
                  this.metodos.query.AppendLine("           ,@trabaja_mar");
                  this.metodos.query.AppendLine("           ,@rotacion_dia");
                  this.metodos.query.AppendLine("           ,@intercambio_dia_descanso");
                  this.metodos.query.AppendLine("           ,@trabaja_mie");
                  this.metodos.query.AppendLine("           ,@trabaja_jue");
                  this.metodos.query.AppendLine("           ,@se_paga_hora_nocturna_lun");
                  this.metodos.query.AppendLine("           ,@trabaja_vie");
                  this.metodos.query.AppendLine("           ,@trabaja_sab");
                  this.metodos.query.AppendLine("           ,@trabaja_dom");
                  this.metodos.query.AppendLine("           ,@se_paga_hora_nocturna_mar");
                  this.metodos.query.AppendLine("           ,@se_paga_hora_nocturna_mie");
                  this.metodos.query.AppendLine("           ,@se_paga_hora_nocturna_jue");
                  this.metodos.query.AppendLine("           ,@se_paga_hora_nocturna_vie");
                  // The trailing '1' is a literal, not a parameter, and fills
                  // no_aplicar_evaluacion_asistencia. It is the last of the columns listed above.
                  this.metodos.query.AppendLine("           ,@aplica_prima_dominical, '1'); ");
                  // The command text is taken from the builder at this point, so later changes to
                  // metodos.query do not affect this command. Every @name in the text must get a
                  // matching Parameters.Add below, or SQL Server rejects the statement for an
                  // undeclared variable. The order of the Add calls does not matter, because
                  // parameters bind by name.
                  this.MyQuery = new SqlCommand(this.metodos.query.ToString(), this.metodos.con);
                  // Clave and Desc are the only values taken from this object. Every other
                  // parameter below is a constant written in the code, so each new shift starts
                  // with the same settings.
                  this.MyQuery.Parameters.Add("@Clave", SqlDbType.Char).Value = this.Clave;
                  this.MyQuery.Parameters.Add("@Descripcion", SqlDbType.Char).Value = this.Desc;
                  // Each parameter declares its own SqlDbType, and ADO.NET sends the value as that
                  // type. The server then converts it to the type of the target column. A Char
                  // parameter given a number, such as the 1 here, is sent as character data.
                  this.MyQuery.Parameters.Add("@comparar_hora_de_salida_con", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@minutos_tolerancia_paga_doble", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@instrucciones_de_calculo_de_pago", SqlDbType.Char).Value = 1;
                  this.MyQuery.Parameters.Add("@pagar_chequeo_doble_post_dia_nocturno", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@aplica_hora_nocturna_incompleta", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@aplica_hora_diurna_incompleta", SqlDbType.Char).Value = "1";
                  this.MyQuery.Parameters.Add("@hrs_jornada_lun", SqlDbType.Char).Value = "2";
                  this.MyQuery.Parameters.Add("@hrs_jornada_mar", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@hrs_jornada_mie", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@hrs_jornada_jue", SqlDbType.Decimal).Value = 2;
                  // The string "60 " ends with a space, and the declared Char type sends that
                  // space as part of the value.
                  this.MyQuery.Parameters.Add("@hrs_jornada_vie", SqlDbType.Char).Value = "60 ";
                  this.MyQuery.Parameters.Add("@hrs_jornada_sab", SqlDbType.Decimal).Value = 60;
                  this.MyQuery.Parameters.Add("@hrs_jornada_dom", SqlDbType.Char).Value = "1";
                  this.MyQuery.Parameters.Add("@hora_inicia_nocturna_lun", SqlDbType.Char).Value = "2";
                  this.MyQuery.Parameters.Add("@hora_inicia_nocturna_mar", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@hora_inicia_nocturna_mie", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@hora_inicia_nocturna_jue", SqlDbType.Decimal).Value = 2;
                  this.MyQuery.Parameters.Add("@hora_inicia_nocturna_vie", SqlDbType.Char).Value = "60 ";
                  this.MyQuery.Parameters.Add("@hora_inicia_nocturna_sab", SqlDbType.Decimal).Value = 60;
                  this.MyQuery.Parameters.Add("@hora_inicia_nocturna_dom", SqlDbType.Char).Value = "1";
                  this.MyQuery.Parameters.Add("@hora_termina_nocturna_lun", SqlDbType.Char).Value = "2";
                  this.MyQuery.Parameters.Add("@hora_termina_nocturna_mar", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@hora_termina_nocturna_mie", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@hora_termina_nocturna_jue", SqlDbType.Decimal).Value = 2;
                  this.MyQuery.Parameters.Add("@hora_termina_nocturna_vie", SqlDbType.Char).Value = "60 ";
                  this.MyQuery.Parameters.Add("@hora_termina_nocturna_sab", SqlDbType.Decimal).Value = 60;
                  this.MyQuery.Parameters.Add("@hora_termina_nocturna_dom", SqlDbType.Char).Value = "1";
                  this.MyQuery.Parameters.Add("@tipo_cambio_descanso_entrada", SqlDbType.Char).Value = "2";
                  this.MyQuery.Parameters.Add("@minutes_to_change_post_day", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@hrs_jornada_max", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@dias_antes_periodo", SqlDbType.Decimal).Value = 2;
                  this.MyQuery.Parameters.Add("@tipo_cambio_descanso_salida", SqlDbType.Char).Value = "60 ";
                  this.MyQuery.Parameters.Add("@pago_anticipado_dia_desc", SqlDbType.Decimal).Value = 60;
                  this.MyQuery.Parameters.Add("@estatus_registro", SqlDbType.Char).Value = "1";
                  this.MyQuery.Parameters.Add("@dias_despues_periodo", SqlDbType.Char).Value = "2";
                  this.MyQuery.Parameters.Add("@posee_regla_descanso", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@dias_ausentismo_periodo", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@aplica_descansos", SqlDbType.Decimal).Value = 2;
                  this.MyQuery.Parameters.Add("@inicio_domingo", SqlDbType.Char).Value = "60 ";
                  this.MyQuery.Parameters.Add("@subciclos_dia", SqlDbType.Decimal).Value = 60;
                  this.MyQuery.Parameters.Add("@trabaja_lun", SqlDbType.Char).Value = "1";
                  this.MyQuery.Parameters.Add("@trabaja_mar", SqlDbType.Char).Value = "2";
                  this.MyQuery.Parameters.Add("@rotacion_dia", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@intercambio_dia_descanso", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@trabaja_mie", SqlDbType.Decimal).Value = 2;
                  this.MyQuery.Parameters.Add("@trabaja_jue", SqlDbType.Char).Value = "60 ";
                  this.MyQuery.Parameters.Add("@se_paga_hora_nocturna_lun", SqlDbType.Decimal).Value = 60;
                  this.MyQuery.Parameters.Add("@trabaja_vie", SqlDbType.Char).Value = "1";
                  this.MyQuery.Parameters.Add("@trabaja_sab", SqlDbType.Char).Value = "2";
                  this.MyQuery.Parameters.Add("@trabaja_dom", SqlDbType.Decimal).Value = 2;
                  this.MyQuery.Parameters.Add("@se_paga_hora_nocturna_mar", SqlDbType.Decimal).Value = 1;
                  this.MyQuery.Parameters.Add("@se_paga_hora_nocturna_mie", SqlDbType.Decimal).Value = 2;
                  this.MyQuery.Parameters.Add("@se_paga_hora_nocturna_jue", SqlDbType.Char).Value = "60 ";
                  this.MyQuery.Parameters.Add("@se_paga_hora_nocturna_vie", SqlDbType.Decimal).Value = 60;
                  // A Bit parameter set to true is sent as 1.
                  this.MyQuery.Parameters.Add("@aplica_prima_dominical", SqlDbType.Bit).Value = true;
                  // The number of affected rows returned by ExecuteNonQuery is not checked. Any
                  // statement that completes without an exception counts as success for res.
                  this.MyQuery.ExecuteNonQuery();
                } else {
                  // The builder is cleared again because the shared metodos.query may still hold
                  // text from existeTurno or from an earlier call. Leftover text would be sent
                  // together with this UPDATE.
                  this.metodos.query.Clear();
                  // Only n_turno changes. Every other column of an existing shift keeps its stored
                  // value, so the fixed settings used in the insert branch are never applied on
                  // this path.
                  this.metodos.query.AppendLine("UPDATE turno");
                  this.metodos.query.AppendLine("SET n_turno = @Descripcion");
                  this.metodos.query.AppendLine("WHERE c_turno = @Clave");
                  // MyQuery is reassigned, so after Guardar returns it holds whichever command ran
                  // last, the insert or the update.
                  this.MyQuery = new SqlCommand(this.metodos.query.ToString(), this.metodos.con);
                  this.MyQuery.Parameters.Add("@Descripcion", SqlDbType.Char).Value = this.Desc;
                  // Parameters bind by name, so adding @Descripcion before @Clave does not affect
                  // which value fills which placeholder.
                  this.MyQuery.Parameters.Add("@Clave", SqlDbType.Char).Value = this.Clave;
                  this.MyQuery.ExecuteNonQuery();
                }
                // This is reached only after either branch completes without an exception. Any
                // exception thrown above skips it and leaves res as it was.
                this.res = true;
              } catch (Exception ex) {
                // The message is shown and the exception is handled here, so Guardar returns
                // normally. On this path metodos.error and metodos.mensajeError are not set, and
                // the message box is the only sign of the failure.
                MessageBox.Show(ex.Message);
              }
            } finally {
              // The null check guards against a connection that was never assigned. Closing only
              // when State is Open avoids acting on a connection that is already closed.
              if (this.metodos.con != null) {
                if (this.metodos.con.State == ConnectionState.Open)
                  this.metodos.con.Close();
              }
            }
          } else {
            // This is reported only through metodos, with no message box. The caller has to read
            // error and mensajeError to tell the user.
            this.metodos.mensajeError = "Verificar los datos del acceso por favor";
            // On this path res is not touched, so callers should check metodos.error before
            // trusting res.
            this.metodos.error = true;
          }
        } catch (Exception ex) {
          // The outer catch covers failures before and outside the inner block: SELECT_Acceso,
          // Trim on a null field, and ConexionSQL. These are also shown only in a message box, and
          // res is not set.
          MessageBox.Show(ex.Message);
        }
      }
    }
  }
}
