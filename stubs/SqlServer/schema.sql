-- The SQL Server stand-in's PostgreSQL side: the login role and the two target programs' databases,
-- made fresh. Run with psql as the postgres superuser.
DROP DATABASE IF EXISTS pos_db WITH (FORCE);
DROP DATABASE IF EXISTS plus_db WITH (FORCE);
DROP ROLE IF EXISTS peltaro;
CREATE ROLE peltaro LOGIN PASSWORD 'peltaro';
CREATE DATABASE pos_db OWNER peltaro;
CREATE DATABASE plus_db OWNER peltaro;

-- First program (Util.Program.TaltetecPos).
\c pos_db
SET ROLE peltaro;
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE FUNCTION scope_identity() RETURNS numeric AS 'SELECT lastval()' LANGUAGE sql;
CREATE TABLE stok (id serial PRIMARY KEY, kod varchar(50), ad varchar(200));
CREATE TABLE "StokBirim" (id serial PRIMARY KEY, stok integer, birim varchar(20), alis_fiyat numeric(18,2));
CREATE TABLE "StokBarkod" (id serial PRIMARY KEY, stok integer, stok_birim integer, barkod varchar(50), ad varchar(200));
CREATE TABLE "Cari" (id serial PRIMARY KEY, kod varchar(50), ad varchar(200), telefon varchar(30));
CREATE TABLE "StokHareket" (id serial PRIMARY KEY, stok integer, stok_birim integer, miktar numeric(18,3));
CREATE TABLE "CariHareket" (id serial PRIMARY KEY, cari integer, tutar numeric(18,2));

-- Second program (Util.Program.TaltetecPlus).
\c plus_db
SET ROLE peltaro;
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE FUNCTION scope_identity() RETURNS numeric AS 'SELECT lastval()' LANGUAGE sql;
CREATE TABLE stok (id serial PRIMARY KEY, kod varchar(50), ad varchar(200));
CREATE TABLE stok_birim (id serial PRIMARY KEY, stok_id integer, birim varchar(20));
CREATE TABLE stok_barkod (id serial PRIMARY KEY, stok_id integer, stok_birim_id integer, barkod varchar(50), ad varchar(200));
CREATE TABLE stok_fiyat (id serial PRIMARY KEY, stok_id integer, stok_birim_id integer, fiyat numeric(18,2));
CREATE TABLE cari (id serial PRIMARY KEY, kod varchar(50), ad varchar(200));
CREATE TABLE cariadres (id serial PRIMARY KEY, cari_id integer, adres varchar(250));
CREATE TABLE caritelefon (id serial PRIMARY KEY, cari_id integer, telefon varchar(30));
CREATE TABLE carimusterikart (id serial PRIMARY KEY, cari_id integer, kart_no varchar(30));
CREATE TABLE stok_hareket (id serial PRIMARY KEY, stok_id integer, stok_birim_id integer, miktar numeric(18,3));
CREATE TABLE cari_hareket (id serial PRIMARY KEY, cari_id integer, tutar numeric(18,2));
