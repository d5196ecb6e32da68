-- Run by the SQL Server stand-in when it starts: the T-SQL functions and operators that the
-- rewritten statements call, in schema public (always on the search_path).
CREATE EXTENSION IF NOT EXISTS citext;

-- bit columns are boolean: 0/1 may be stored in them and compared with them.
UPDATE pg_catalog.pg_cast SET castcontext = 'a'
 WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype AND castcontext <> 'a';
CREATE OR REPLACE FUNCTION public.mssql_booleq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'select $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION public.mssql_boolne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'select $1 <> ($2 <> 0)';
CREATE OR REPLACE FUNCTION public.mssql_inteqbool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'select ($1 <> 0) = $2';
CREATE OR REPLACE FUNCTION public.mssql_intnebool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'select ($1 <> 0) <> $2';
-- a string compared with a number is read as a number
CREATE OR REPLACE FUNCTION public.mssql_streqint(citext, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'select coalesce(nullif(btrim($1::text), ''''), ''0'')::numeric = $2';
CREATE OR REPLACE FUNCTION public.mssql_strneint(citext, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'select coalesce(nullif(btrim($1::text), ''''), ''0'')::numeric <> $2';
CREATE OR REPLACE FUNCTION public.mssql_inteqstr(integer, citext) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'select $1 = coalesce(nullif(btrim($2::text), ''''), ''0'')::numeric';
CREATE OR REPLACE FUNCTION public.mssql_intnestr(integer, citext) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'select $1 <> coalesce(nullif(btrim($2::text), ''''), ''0'')::numeric';
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprleft = 'citext'::regtype AND oprright = 'integer'::regtype) THEN
    CREATE OPERATOR public.= (LEFTARG = citext, RIGHTARG = integer, FUNCTION = public.mssql_streqint);
    CREATE OPERATOR public.<> (LEFTARG = citext, RIGHTARG = integer, FUNCTION = public.mssql_strneint);
    CREATE OPERATOR public.= (LEFTARG = integer, RIGHTARG = citext, FUNCTION = public.mssql_inteqstr);
    CREATE OPERATOR public.<> (LEFTARG = integer, RIGHTARG = citext, FUNCTION = public.mssql_intnestr);
  END IF;
END $$;
-- string + string is concatenation; datetime + n adds days
CREATE OR REPLACE FUNCTION public.mssql_tsplus(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'select $1 + $2 * interval ''1 day''';
CREATE OR REPLACE FUNCTION public.mssql_tsminus(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'select $1 - $2 * interval ''1 day''';
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
    CREATE OPERATOR public.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.mssql_booleq);
    CREATE OPERATOR public.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.mssql_boolne);
    CREATE OPERATOR public.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = public.mssql_inteqbool);
    CREATE OPERATOR public.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = public.mssql_intnebool);
    CREATE OPERATOR public.+ (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = public.mssql_tsplus);
    CREATE OPERATOR public.- (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = public.mssql_tsminus);
  END IF;
END $$;

CREATE OR REPLACE FUNCTION public.getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'select localtimestamp(3)';
CREATE OR REPLACE FUNCTION public.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'select extract(year from $1)::int';
CREATE OR REPLACE FUNCTION public.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'select extract(month from $1)::int';
CREATE OR REPLACE FUNCTION public.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'select extract(day from $1)::int';
CREATE OR REPLACE FUNCTION public.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'select length(rtrim($1))';
CREATE OR REPLACE FUNCTION public.replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'select repeat($1, $2)';
-- str(x [, length [, decimals]]): right-aligned in length (10), rounded to decimals (0), fewer
-- decimals when it does not fit, all '*' when the whole part does not fit
CREATE OR REPLACE FUNCTION public.str(double precision, integer DEFAULT 10, integer DEFAULT 0) RETURNS text LANGUAGE plpgsql IMMUTABLE STRICT AS $$
DECLARE d integer := least(greatest($3, 0), 16); s text;
BEGIN
  LOOP
    s := round($1::numeric, d)::text;
    EXIT WHEN length(s) <= $2 OR d = 0;
    d := d - 1;
  END LOOP;
  RETURN CASE WHEN length(s) > $2 THEN repeat('*', $2) ELSE lpad(s, $2) END;
END $$;
CREATE OR REPLACE FUNCTION public.space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'select repeat('' '', $1)';
CREATE OR REPLACE FUNCTION public.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'select strpos(lower($2), lower($1))';
CREATE OR REPLACE FUNCTION public.isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS
'select case when $1 ~ ''^\s*[-+]?(\d+\.?\d*|\.\d+)\s*$'' then 1 else 0 end';
CREATE OR REPLACE FUNCTION public.round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'select round($1::numeric, $2)::double precision';
CREATE OR REPLACE FUNCTION public.round(numeric, integer, integer) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'select case when $3 = 0 then round($1, $2) else trunc($1, $2) end';
CREATE OR REPLACE FUNCTION public.scope_identity() RETURNS numeric LANGUAGE plpgsql VOLATILE AS
'begin return lastval(); exception when others then return null; end';

-- SET IDENTITY_INSERT t OFF: the identity goes on from the largest value inserted, as in SQL Server
CREATE OR REPLACE FUNCTION public.mssql_identity_sync(tbl regclass) RETURNS void LANGUAGE plpgsql AS $$
DECLARE col name; m bigint;
BEGIN
  SELECT attname INTO col FROM pg_attribute WHERE attrelid = tbl AND attidentity <> '' AND NOT attisdropped;
  IF col IS NULL THEN RETURN; END IF;
  EXECUTE format('SELECT max(%I) FROM %s', col, tbl) INTO m;
  IF m IS NOT NULL THEN PERFORM setval(pg_get_serial_sequence(tbl::text, col), m); END IF;
END $$;

CREATE OR REPLACE FUNCTION public.mssql_part(text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
select case lower($1) when 'yy' then 'year' when 'yyyy' then 'year' when 'year' then 'year'
  when 'q' then 'quarter' when 'qq' then 'quarter' when 'quarter' then 'quarter'
  when 'm' then 'month' when 'mm' then 'month' when 'month' then 'month'
  when 'wk' then 'week' when 'ww' then 'week' when 'week' then 'week'
  when 'dw' then 'dow' when 'w' then 'dow' when 'weekday' then 'dow'
  when 'dy' then 'doy' when 'y' then 'doy' when 'dayofyear' then 'doy'
  when 'hh' then 'hour' when 'hour' then 'hour' when 'mi' then 'minute' when 'n' then 'minute' when 'minute' then 'minute'
  when 'ss' then 'second' when 's' then 'second' when 'second' then 'second'
  else 'day' end $$;
CREATE OR REPLACE FUNCTION public.dateadd(text, numeric, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
select case mssql_part($1) when 'year' then $3 + make_interval(years => $2::int)
  when 'quarter' then $3 + make_interval(months => 3 * $2::int) when 'month' then $3 + make_interval(months => $2::int)
  when 'week' then $3 + make_interval(weeks => $2::int) when 'hour' then $3 + make_interval(hours => $2::int)
  when 'minute' then $3 + make_interval(mins => $2::int) when 'second' then $3 + make_interval(secs => $2)
  else $3 + make_interval(days => $2::int) end $$;
CREATE OR REPLACE FUNCTION public.datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
select case mssql_part($1)
  when 'year' then extract(year from $3)::int - extract(year from $2)::int
  when 'quarter' then (extract(year from $3)::int * 4 + extract(quarter from $3)::int) - (extract(year from $2)::int * 4 + extract(quarter from $2)::int)
  when 'month' then (extract(year from $3)::int * 12 + extract(month from $3)::int) - (extract(year from $2)::int * 12 + extract(month from $2)::int)
  when 'week' then ((date_trunc('day', $3)::date - extract(dow from $3)::int) - (date_trunc('day', $2)::date - extract(dow from $2)::int)) / 7
  when 'hour' then (extract(epoch from date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)::int
  when 'minute' then (extract(epoch from date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)::int
  when 'second' then extract(epoch from date_trunc('second', $3) - date_trunc('second', $2))::int
  else $3::date - $2::date end $$;
CREATE OR REPLACE FUNCTION public.datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
select case mssql_part($1) when 'dow' then extract(dow from $2)::int + 1 else date_part(mssql_part($1), $2)::int end $$;
CREATE OR REPLACE FUNCTION public.datename(text, timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $$
select case mssql_part($1) when 'month' then to_char($2, 'FMMonth') when 'dow' then to_char($2, 'FMDay')
  else datepart($1, $2)::text end $$;

-- convert(varchar(n), x, style): dates by style, anything else as text
CREATE OR REPLACE FUNCTION public.mssql_str(timestamp, integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$
select case coalesce($2, 0) % 100
  when 1 then to_char($1, case when $2 < 100 then 'MM/DD/YY' else 'MM/DD/YYYY' end)
  when 2 then to_char($1, case when $2 < 100 then 'YY.MM.DD' else 'YYYY.MM.DD' end)
  when 3 then to_char($1, case when $2 < 100 then 'DD/MM/YY' else 'DD/MM/YYYY' end)
  when 4 then to_char($1, case when $2 < 100 then 'DD.MM.YY' else 'DD.MM.YYYY' end)
  when 5 then to_char($1, case when $2 < 100 then 'DD-MM-YY' else 'DD-MM-YYYY' end)
  when 6 then to_char($1, case when $2 < 100 then 'DD Mon YY' else 'DD Mon YYYY' end)
  when 7 then to_char($1, case when $2 < 100 then 'Mon DD, YY' else 'Mon DD, YYYY' end)
  when 8 then to_char($1, 'HH24:MI:SS')
  when 10 then to_char($1, case when $2 < 100 then 'MM-DD-YY' else 'MM-DD-YYYY' end)
  when 11 then to_char($1, case when $2 < 100 then 'YY/MM/DD' else 'YYYY/MM/DD' end)
  when 12 then to_char($1, case when $2 < 100 then 'YYMMDD' else 'YYYYMMDD' end)
  when 20 then to_char($1, 'YYYY-MM-DD HH24:MI:SS')
  when 21 then to_char($1, 'YYYY-MM-DD HH24:MI:SS.MS')
  when 23 then to_char($1, 'YYYY-MM-DD')
  else to_char($1, 'Mon DD YYYY FMHH12:MIAM') end $$;
CREATE OR REPLACE FUNCTION public.mssql_str(date, integer) RETURNS text LANGUAGE sql IMMUTABLE AS
'select case when coalesce($2, 0) % 100 = 0 then to_char($1, ''YYYY-MM-DD'') else mssql_str($1::timestamp, $2) end';
CREATE OR REPLACE FUNCTION public.mssql_str(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'select $1';
CREATE OR REPLACE FUNCTION public.mssql_str(integer, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'select $1::text';
CREATE OR REPLACE FUNCTION public.mssql_str(bigint, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'select $1::text';
CREATE OR REPLACE FUNCTION public.mssql_str(numeric, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'select $1::text';
CREATE OR REPLACE FUNCTION public.mssql_str(double precision, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'select $1::text';
CREATE OR REPLACE FUNCTION public.mssql_str(boolean, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'select case when $1 then ''1'' else ''0'' end';
-- convert(datetime/date, text, style): the text read by style (day first for 3, 103, 105, ...)
CREATE OR REPLACE FUNCTION public.mssql_ts(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'select $1';
CREATE OR REPLACE FUNCTION public.mssql_ts(text, integer) RETURNS timestamp LANGUAGE sql STABLE AS $$
select case when $1 ~ '^\s*\d{4}-\d' or $2 is null then $1::timestamp
  when $2 % 100 in (3, 4, 5, 13) then to_timestamp($1, case when $2 < 100 then 'DD/MM/YY HH24:MI:SS' else 'DD/MM/YYYY HH24:MI:SS' end)::timestamp
  when $2 % 100 in (6, 7) then to_timestamp($1, 'DD Mon YYYY HH24:MI:SS')::timestamp
  when $2 % 100 in (1, 10) then to_timestamp($1, case when $2 < 100 then 'MM/DD/YY HH24:MI:SS' else 'MM/DD/YYYY HH24:MI:SS' end)::timestamp
  when $2 % 100 = 12 then to_timestamp($1, 'YYYYMMDD')::timestamp
  else $1::timestamp end $$;
CREATE OR REPLACE FUNCTION public.mssql_date(timestamp, integer) RETURNS date LANGUAGE sql IMMUTABLE AS 'select $1::date';
CREATE OR REPLACE FUNCTION public.mssql_date(text, integer) RETURNS date LANGUAGE sql STABLE AS 'select mssql_ts($1, $2)::date';

-- catalog views of one database (schema)
CREATE OR REPLACE FUNCTION public.mssql_sys_tables(text) RETURNS TABLE (name citext, object_id integer, schema_id integer, type citext, type_desc citext)
LANGUAGE sql STABLE AS $$
select c.relname::citext, c.oid::int, 1, 'U'::citext, 'USER_TABLE'::citext from pg_class c join pg_namespace n on n.oid = c.relnamespace
 where c.relkind in ('r', 'p') and n.nspname = lower($1) $$;
DROP FUNCTION IF EXISTS public.mssql_sys_objects(text);
CREATE FUNCTION public.mssql_sys_objects(text) RETURNS TABLE (name citext, object_id integer, schema_id integer, type citext, type_desc citext, is_ms_shipped boolean)
LANGUAGE sql STABLE AS $$
select c.relname::citext, c.oid::int, 1, (case c.relkind when 'v' then 'V' else 'U' end)::citext, (case c.relkind when 'v' then 'VIEW' else 'USER_TABLE' end)::citext, false
  from pg_class c join pg_namespace n on n.oid = c.relnamespace where c.relkind in ('r', 'p', 'v') and n.nspname = lower($1) $$;
CREATE OR REPLACE FUNCTION public.mssql_sys_extended_properties(text) RETURNS TABLE (class integer, major_id integer, minor_id integer, name citext, value citext)
LANGUAGE sql STABLE AS 'select 0, 0, 0, null::citext, null::citext where false';
CREATE OR REPLACE FUNCTION public.mssql_sys_columns(text) RETURNS TABLE (name citext, object_id integer, column_id integer)
LANGUAGE sql STABLE AS $$
select a.attname::citext, a.attrelid::int, a.attnum::int from pg_attribute a join pg_class c on c.oid = a.attrelid
  join pg_namespace n on n.oid = c.relnamespace where a.attnum > 0 and not a.attisdropped and n.nspname = lower($1) $$;
CREATE OR REPLACE FUNCTION public.mssql_sys_databases() RETURNS TABLE (name citext, database_id integer)
LANGUAGE sql STABLE AS $$
select coalesce(obj_description(oid, 'pg_namespace'), nspname)::citext, oid::int from pg_namespace
 where nspname not like 'pg\_%' and nspname not in ('information_schema', 'public') $$;
CREATE OR REPLACE FUNCTION public.mssql_is_tables(text) RETURNS TABLE (table_catalog citext, table_schema citext, table_name citext, table_type citext)
LANGUAGE sql STABLE AS $$
select table_schema::citext, 'dbo'::citext, table_name::citext, (case when table_type = 'VIEW' then 'VIEW' else 'BASE TABLE' end)::citext
  from information_schema.tables where table_schema = lower($1) $$;
CREATE OR REPLACE FUNCTION public.mssql_is_columns(text) RETURNS TABLE (table_catalog citext, table_schema citext, table_name citext, column_name citext,
  ordinal_position integer, column_default citext, is_nullable citext, data_type citext, character_maximum_length integer, numeric_precision integer, numeric_scale integer)
LANGUAGE sql STABLE AS $$
select table_schema::citext, 'dbo'::citext, table_name::citext, column_name::citext, ordinal_position::int, column_default::citext, is_nullable::citext,
  data_type::citext, character_maximum_length::int, numeric_precision::int, numeric_scale::int
  from information_schema.columns where table_schema = lower($1) $$;
CREATE OR REPLACE FUNCTION public.db_id(text) RETURNS integer LANGUAGE sql STABLE AS
'select oid::int from pg_namespace where nspname = lower($1)';
CREATE OR REPLACE FUNCTION public.db_id() RETURNS integer LANGUAGE sql STABLE AS
'select oid::int from pg_namespace where nspname = current_schema()';
CREATE OR REPLACE FUNCTION public.db_name() RETURNS text LANGUAGE sql STABLE AS
'select coalesce(obj_description(oid, ''pg_namespace''), nspname)::text from pg_namespace where nspname = current_schema()';
CREATE OR REPLACE FUNCTION public.object_id(text) RETURNS integer LANGUAGE sql STABLE AS $$
select to_regclass(case when cardinality(p) >= 2 then quote_ident(lower(p[1])) || '.' || quote_ident(lower(p[cardinality(p)]))
  else quote_ident(current_schema()) || '.' || quote_ident(lower(p[1])) end)::oid::int
  from (select array_remove(array_remove(string_to_array(replace(replace($1, '[', ''), ']', ''), '.'), 'dbo'), '') p) s $$;
CREATE OR REPLACE FUNCTION public.object_id(text, text) RETURNS integer LANGUAGE sql STABLE AS 'select object_id($1)';
CREATE OR REPLACE FUNCTION public.col_length(text, text) RETURNS integer LANGUAGE sql STABLE AS $$
select case when a.atttypid = 'citext'::regtype then -1 else a.attlen::int end from pg_attribute a
 where a.attrelid = object_id($1) and a.attname = lower($2) and not a.attisdropped $$;

-- SQL Server keeps the case of names; PostgreSQL folds them: the stand-in returns column names as
-- the DDL spelled them.
CREATE TABLE IF NOT EXISTS public.mssql_names (lname text PRIMARY KEY, name text NOT NULL);
