-- The sample cube's source tables, in the database of the DSN; the views go in the owner's schema.
DROP SCHEMA IF EXISTS msas CASCADE;
CREATE SCHEMA msas AUTHORIZATION msas;
DROP TABLE IF EXISTS sales, customer, product;
CREATE TABLE customer (customer_id integer PRIMARY KEY, name varchar(40), city varchar(40), country varchar(40), gender char(1));
CREATE TABLE product (product_id integer PRIMARY KEY, category varchar(40), price real);
CREATE TABLE sales (customer_id integer, product_id integer, store_id integer, units integer, amount numeric(10,2));
INSERT INTO customer VALUES (1, 'Ann', 'Lyon', 'France', 'F'), (2, 'Bob', 'Leeds', 'England', 'M');
INSERT INTO product VALUES (10, 'Tea', 2.5), (11, 'Bread', 1.25);
INSERT INTO sales VALUES (1, 10, 100, 3, 7.50), (2, 11, 100, 2, 2.50), (2, 10, 200, 1, 2.50);
GRANT SELECT ON sales, customer, product TO msas;
-- SQL Server casts a date to a number of days (since 1900), as the views do for ADO date types; PostgreSQL gets the same casts.
CREATE OR REPLACE FUNCTION days(date) RETURNS numeric AS 'SELECT ($1 - date ''1900-01-01'')::numeric' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION days(timestamp) RETURNS numeric AS 'SELECT extract(epoch FROM $1 - timestamp ''1900-01-01'') / 86400' LANGUAGE sql IMMUTABLE;
DROP CAST IF EXISTS (date AS numeric) CASCADE;
DROP CAST IF EXISTS (timestamp AS numeric) CASCADE;
CREATE CAST (date AS numeric) WITH FUNCTION days(date);
CREATE CAST (timestamp AS numeric) WITH FUNCTION days(timestamp);
